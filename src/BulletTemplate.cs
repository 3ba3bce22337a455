/*
 * Parses the bullet table into static BulletTemplate objects on first use and serves them by key.
 * Serialize runs once per supplied text: ConfigManager.Initialize sets the raw text, rows split on
 * "%-%\n" and fields on "%^%", and each row fills twelve fields in column order. CharacterTemplate
 * resolves its bullet keys through Tem here, so parsing characters also parses this table.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;
[System.Serializable]
public class BulletTemplate
{
    public string key;
    public int Type;
    public string PrefabsName;
    public float Radius;
    public string ItemTrunk;
    public string Icon;
    public string Trail;
    public string fireSound;
    public string hitSound;
    public string hitEffect;
    public string reflectSound;
    public string reflectEffect;
    
    #region ConfigData
    protected static Dictionary<string, BulletTemplate> msData = new Dictionary<string, BulletTemplate>();
    protected static string sCSV = "";
    protected static bool sInitialized = false;

    public static void SetSerializeCsv(string csv)
    {
        sCSV = csv;
        sInitialized = false;
    }

    protected static void Serialize()
    {
        if (sInitialized)
            return;

        ConfigManager.Initialize();

        sInitialized = true;

        msData.Clear();

        string[] rows = sCSV.Split(new string[] { "%-%\n" }, System.StringSplitOptions.None);
        for (int i = 0; i < rows.Length; i++)
        {
            string[] fields = rows[i].Split(new string[] { "%^%" }, System.StringSplitOptions.None);
            BulletTemplate temp = new BulletTemplate();
            temp.key = fields[0];
            // A Type that fails to parse is left at 0. This int.TryParse uses the current culture,
            // unlike the invariant-culture float parse below.
            int.TryParse(fields[1], out temp.Type);
            temp.PrefabsName = fields[2];
            // Invariant culture with AllowThousands reads "1,250.5" as 1250.5 on any device
            // locale. Text that does not parse leaves Radius at 0.
            float.TryParse(fields[3], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp.Radius);
            temp.ItemTrunk = fields[4];
            temp.Icon = fields[5];
            temp.Trail = fields[6];
            temp.fireSound = fields[7];
            temp.hitSound = fields[8];
            temp.hitEffect = fields[9];
            temp.reflectSound = fields[10];
            temp.reflectEffect = fields[11];

            {
                msData.Add(temp.key, temp);
            }

        }
    }

    public static List<BulletTemplate> Lis(params object[] keys)
    {
        Serialize();

        string key = "";
        foreach (var item in keys)
        {
            key += item.ToString() + ":";
        }

        List<BulletTemplate> results = new List<BulletTemplate>();
        foreach (var item in msData)
        {
            if ((item.Key + ":").StartsWith(key))
            {
                results.Add(item.Value);
            }
        }

        return results;
    }

    /// <summary>
    /// Returns the live msData instance, not a copy. Edits made by the caller show up in later Tem
    /// and Lis results, and they are lost when the table reparses and clears it.
    /// </summary>
    public static Dictionary<string, BulletTemplate> Dic()
    {
        Serialize();
        return msData;
    }

    public static BulletTemplate Tem(params object[] keys)
    {
        Serialize();

        string key = keys[0].ToString();
        if (keys.Length > 1)
        {
            for (int i = 1; i < keys.Length; i++)
            {
                key += ":" + keys[i].ToString();
            }
        }

        BulletTemplate temp;
        if (msData.TryGetValue(key, out temp))
            return temp;
        return null;
    }

    #endregion
}
