/*
 * Loads sound settings per key from the sound table into a static dictionary on first access: clip
 * path, delay, volume and loop flag. Rows and fields use the same separators as the other tables.
 * Values that fail to parse fall back to 0 or false instead of raising an error.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;
[System.Serializable]
public class SoundTemplate
{
    public string key;
    public string ClipPath;
    public float Delay;
    public float volume;
    public bool IsLoop;
    
    #region ConfigData
    protected static Dictionary<string, SoundTemplate> msData = new Dictionary<string, SoundTemplate>();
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
            SoundTemplate temp = new SoundTemplate();
            temp.key = fields[0];
            temp.ClipPath = fields[1];
            // Delay and volume both use invariant culture, so "0.25" reads as 0.25 whatever the
            // device locale. An empty cell leaves 0.
            float.TryParse(fields[2], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp.Delay);
            float.TryParse(fields[3], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp.volume);
            // bool.TryParse accepts only "true" or "false", in any letter case and with
            // surrounding white space. "1" or "yes" leaves IsLoop false.
            bool.TryParse(fields[4], out temp.IsLoop);

            {
                msData.Add(temp.key, temp);
            }

        }
    }

    public static List<SoundTemplate> Lis(params object[] keys)
    {
        Serialize();

        string key = "";
        foreach (var item in keys)
        {
            key += item.ToString() + ":";
        }

        List<SoundTemplate> results = new List<SoundTemplate>();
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
    /// Returns msData itself, which each reparse clears and refills in place, so a reference kept
    /// by a caller follows later reloads.
    /// </summary>
    public static Dictionary<string, SoundTemplate> Dic()
    {
        Serialize();
        return msData;
    }

    public static SoundTemplate Tem(params object[] keys)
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

        SoundTemplate temp;
        if (msData.TryGetValue(key, out temp))
            return temp;
        return null;
    }

    #endregion
}
