/*
 * Holds localized strings by key. ConfigManager picks either StringTemplate or
 * StringTemplate_Chinese as the source text, so Tem returns the text for the chosen language.
 * Parsing happens once on first access, and MessageTemplate resolves its text keys through Tem
 * here.
 */
using UnityEngine;
using System.Collections.Generic;
[System.Serializable]
public class StringTemplate
{
    public string key;
    public string text;
    
    #region ConfigData
    protected static Dictionary<string, StringTemplate> msData = new Dictionary<string, StringTemplate>();
    protected static string sCSV = "";
    protected static bool sInitialized = false;

    public static void SetSerializeCsv(string csv)
    {
        sCSV = csv;
        // Lets ConfigManager swap in another language's text, which the next lookup reparses.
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
            StringTemplate temp = new StringTemplate();
            temp.key = fields[0];
            // Text is taken as it is, so it may contain "," or line breaks. It cannot contain the
            // separators "%^%" or "%-%\n", which would split it.
            temp.text = fields[1];

            {
                msData.Add(temp.key, temp);
            }

        }
    }

    public static List<StringTemplate> Lis(params object[] keys)
    {
        Serialize();

        string key = "";
        foreach (var item in keys)
        {
            key += item.ToString() + ":";
        }

        List<StringTemplate> results = new List<StringTemplate>();
        foreach (var item in msData)
        {
            if ((item.Key + ":").StartsWith(key))
            {
                results.Add(item.Value);
            }
        }

        return results;
    }

    public static Dictionary<string, StringTemplate> Dic()
    {
        Serialize();
        return msData;
    }

    /// <summary>
    /// Tem("ui", "ok") looks up "ui:ok". A missing string returns null, not the key.
    /// </summary>
    public static StringTemplate Tem(params object[] keys)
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

        StringTemplate temp;
        if (msData.TryGetValue(key, out temp))
            return temp;
        return null;
    }

    #endregion
}
