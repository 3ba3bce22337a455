/*
 * Maps keys to single float values parsed from the global table. The values are built lazily in a
 * static dictionary the first time Tem, Lis or Dic is called. ConfigManager.Initialize supplies
 * the text, rows split on "%-%\n", and fields split on "%^%".
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;
[System.Serializable]
public class GlobalTemplate
{
    public string key;
    public float value;
    
    #region ConfigData
    protected static Dictionary<string, GlobalTemplate> msData = new Dictionary<string, GlobalTemplate>();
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

        // Runs before sInitialized is set because it may call SetSerializeCsv on this table, which
        // clears that flag.
        ConfigManager.Initialize();

        sInitialized = true;

        msData.Clear();

        string[] rows = sCSV.Split(new string[] { "%-%\n" }, System.StringSplitOptions.None);
        for (int i = 0; i < rows.Length; i++)
        {
            string[] fields = rows[i].Split(new string[] { "%^%" }, System.StringSplitOptions.None);
            GlobalTemplate temp = new GlobalTemplate();
            temp.key = fields[0];
            // Invariant culture keeps "0.5" meaning one half on devices whose locale uses a comma
            // decimal. Text that does not parse leaves value at 0, which callers cannot tell apart
            // from a real 0.
            float.TryParse(fields[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp.value);

            {
                msData.Add(temp.key, temp);
            }

        }
    }

    public static List<GlobalTemplate> Lis(params object[] keys)
    {
        Serialize();

        string key = "";
        foreach (var item in keys)
        {
            key += item.ToString() + ":";
        }

        List<GlobalTemplate> results = new List<GlobalTemplate>();
        foreach (var item in msData)
        {
            if ((item.Key + ":").StartsWith(key))
            {
                results.Add(item.Value);
            }
        }

        return results;
    }

    public static Dictionary<string, GlobalTemplate> Dic()
    {
        Serialize();
        return msData;
    }

    /// <summary>
    /// Tem("speed") returns null when the key is absent, so callers reading .value need either a
    /// known key or a null check.
    /// </summary>
    public static GlobalTemplate Tem(params object[] keys)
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

        GlobalTemplate temp;
        if (msData.TryGetValue(key, out temp))
            return temp;
        return null;
    }

    #endregion
}
