/*
 * Reads the talent table into TalentTemplate objects, each with an icon, name, intro, float value
 * and integer cost, cached by key in a static dictionary after the first access. Its accessors
 * call Serialize first, which pulls the text through ConfigManager on the first call.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;
[System.Serializable]
public class TalentTemplate
{
    public string key;
    public string Icon;
    public string Name;
    public string Intro;
    public float value;
    public int Cost;
    
    #region ConfigData
    protected static Dictionary<string, TalentTemplate> msData = new Dictionary<string, TalentTemplate>();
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
            TalentTemplate temp = new TalentTemplate();
            temp.key = fields[0];
            temp.Icon = fields[1];
            temp.Name = fields[2];
            temp.Intro = fields[3];
            // "2.5" gives 2.5 on any device locale, and AllowThousands also accepts "1,000" as
            // 1000.
            float.TryParse(fields[4], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp.value);
            // Cost is parsed with the current culture and stays 0 when the cell is empty or not an
            // integer.
            int.TryParse(fields[5], out temp.Cost);

            {
                msData.Add(temp.key, temp);
            }

        }
    }

    /// <summary>
    /// Lis("a", "b") matches keys "a:b" and any key that starts with "a:b:". Each argument becomes
    /// one ":"-separated segment of the prefix.
    /// </summary>
    public static List<TalentTemplate> Lis(params object[] keys)
    {
        Serialize();

        string key = "";
        foreach (var item in keys)
        {
            key += item.ToString() + ":";
        }

        List<TalentTemplate> results = new List<TalentTemplate>();
        foreach (var item in msData)
        {
            if ((item.Key + ":").StartsWith(key))
            {
                results.Add(item.Value);
            }
        }

        return results;
    }

    public static Dictionary<string, TalentTemplate> Dic()
    {
        Serialize();
        return msData;
    }

    /// <summary>
    /// Returns the cached object itself, so changes to its fields persist until the table reparses.
    /// </summary>
    public static TalentTemplate Tem(params object[] keys)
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

        TalentTemplate temp;
        if (msData.TryGetValue(key, out temp))
            return temp;
        return null;
    }

    #endregion
}
