/*
 * Parses the level table into LevelTemplate objects, each holding a JSON name, a knife count and a
 * skybox name, stored by key in a static dictionary. The first accessor call parses the text, and
 * later calls reuse msData until SetSerializeCsv installs new text.
 */
using UnityEngine;
using System.Collections.Generic;
[System.Serializable]
public class LevelTemplate
{
    public string key;
    public string JsonName;
    public int KnifeCount;
    public string SkyBox;
    
    #region ConfigData
    protected static Dictionary<string, LevelTemplate> msData = new Dictionary<string, LevelTemplate>();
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
            LevelTemplate temp = new LevelTemplate();
            temp.key = fields[0];
            temp.JsonName = fields[1];
            // KnifeCount falls back to 0 when the cell is not an integer.
            int.TryParse(fields[2], out temp.KnifeCount);
            temp.SkyBox = fields[3];

            {
                msData.Add(temp.key, temp);
            }

        }
    }

    /// <summary>
    /// Lis(1) builds the prefix "1:" through ToString, so levels keyed "1", "1:2" and "1:easy" all
    /// match, while "10" and "11" do not. Lis() with no arguments returns every level.
    /// </summary>
    public static List<LevelTemplate> Lis(params object[] keys)
    {
        Serialize();

        string key = "";
        foreach (var item in keys)
        {
            key += item.ToString() + ":";
        }

        List<LevelTemplate> results = new List<LevelTemplate>();
        foreach (var item in msData)
        {
            if ((item.Key + ":").StartsWith(key))
            {
                results.Add(item.Value);
            }
        }

        return results;
    }

    public static Dictionary<string, LevelTemplate> Dic()
    {
        Serialize();
        return msData;
    }

    /// <summary>
    /// Non-string keys go through ToString, so Tem(5) and Tem("5") find the same row.
    /// </summary>
    public static LevelTemplate Tem(params object[] keys)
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

        LevelTemplate temp;
        if (msData.TryGetValue(key, out temp))
            return temp;
        return null;
    }

    #endregion
}
