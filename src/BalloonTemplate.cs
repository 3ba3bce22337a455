/*
 * Keeps balloon config rows in a static dictionary and answers lookups from it. The first call to
 * Tem, Lis or Dic runs Serialize. Serialize has ConfigManager supply the raw text through
 * SetSerializeCsv, splits it into rows on "%-%\n" and fields on "%^%", and stores one object per
 * row under its first field. Later calls reuse the parsed rows until SetSerializeCsv brings new
 * text and clears sInitialized.
 */
using UnityEngine;
using System.Collections.Generic;
[System.Serializable]
public class BalloonTemplate
{
    public string key;
    public string ExplodeEffect;
    public string ExplodeSound;
    
    #region ConfigData
    protected static Dictionary<string, BalloonTemplate> msData = new Dictionary<string, BalloonTemplate>();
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

        // Runs before sInitialized is set because ConfigManager.Initialize calls SetSerializeCsv,
        // which would set the flag back to false.
        ConfigManager.Initialize();

        sInitialized = true;

        msData.Clear();

        string[] rows = sCSV.Split(new string[] { "%-%\n" }, System.StringSplitOptions.None);
        for (int i = 0; i < rows.Length; i++)
        {
            string[] fields = rows[i].Split(new string[] { "%^%" }, System.StringSplitOptions.None);
            BalloonTemplate temp = new BalloonTemplate();
            temp.key = fields[0];
            temp.ExplodeEffect = fields[1];
            temp.ExplodeSound = fields[2];

            {
                // Dictionary.Add throws on a key that is already stored, so each row's first field
                // must be unique.
                msData.Add(temp.key, temp);
            }

        }
    }

    public static List<BalloonTemplate> Lis(params object[] keys)
    {
        Serialize();

        string key = "";
        foreach (var item in keys)
        {
            key += item.ToString() + ":";
        }

        List<BalloonTemplate> results = new List<BalloonTemplate>();
        foreach (var item in msData)
        {
            if ((item.Key + ":").StartsWith(key))
            {
                results.Add(item.Value);
            }
        }

        return results;
    }

    public static Dictionary<string, BalloonTemplate> Dic()
    {
        Serialize();
        return msData;
    }

    public static BalloonTemplate Tem(params object[] keys)
    {
        Serialize();

        // Needs at least one argument, because keys[0] is read without a length check.
        string key = keys[0].ToString();
        if (keys.Length > 1)
        {
            for (int i = 1; i < keys.Length; i++)
            {
                key += ":" + keys[i].ToString();
            }
        }

        BalloonTemplate temp;
        if (msData.TryGetValue(key, out temp))
            return temp;
        return null;
    }

    #endregion
}
