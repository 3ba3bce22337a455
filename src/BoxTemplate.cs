/*
 * Holds box config rows in a static dictionary that is filled lazily, with Types, Counts and
 * Importance kept as raw strings. Every public accessor calls Serialize first. On the first call,
 * Serialize has ConfigManager.Initialize supply the text, then parses it once into msData keyed by
 * the first field.
 */
using UnityEngine;
using System.Collections.Generic;
[System.Serializable]
public class BoxTemplate
{
    public string key;
    public string Types;
    public string Counts;
    public string Importance;
    
    #region ConfigData
    protected static Dictionary<string, BoxTemplate> msData = new Dictionary<string, BoxTemplate>();
    protected static string sCSV = "";
    protected static bool sInitialized = false;

    public static void SetSerializeCsv(string csv)
    {
        sCSV = csv;
        // Clearing the flag makes the next accessor reparse the new text instead of serving the
        // old rows.
        sInitialized = false;
    }

    protected static void Serialize()
    {
        if (sInitialized)
            return;

        ConfigManager.Initialize();

        sInitialized = true;

        // Clearing first means a reparse replaces the old rows rather than adding to them, so Add
        // never meets keys left from the earlier text.
        msData.Clear();

        string[] rows = sCSV.Split(new string[] { "%-%\n" }, System.StringSplitOptions.None);
        for (int i = 0; i < rows.Length; i++)
        {
            string[] fields = rows[i].Split(new string[] { "%^%" }, System.StringSplitOptions.None);
            BoxTemplate temp = new BoxTemplate();
            temp.key = fields[0];
            temp.Types = fields[1];
            temp.Counts = fields[2];
            temp.Importance = fields[3];

            {
                msData.Add(temp.key, temp);
            }

        }
    }

    public static List<BoxTemplate> Lis(params object[] keys)
    {
        Serialize();

        string key = "";
        foreach (var item in keys)
        {
            key += item.ToString() + ":";
        }

        List<BoxTemplate> results = new List<BoxTemplate>();
        foreach (var item in msData)
        {
            if ((item.Key + ":").StartsWith(key))
            {
                results.Add(item.Value);
            }
        }

        return results;
    }

    public static Dictionary<string, BoxTemplate> Dic()
    {
        Serialize();
        return msData;
    }

    /// <summary>
    /// Builds the lookup key by joining the arguments with ":", so Tem("a", 2) looks up "a:2". It
    /// returns null when no row has that key.
    /// </summary>
    public static BoxTemplate Tem(params object[] keys)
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

        BoxTemplate temp;
        if (msData.TryGetValue(key, out temp))
            return temp;
        return null;
    }

    #endregion
}
