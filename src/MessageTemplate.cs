/*
 * Maps message keys to localized text. Each row's second column lists StringTemplate keys, which
 * are resolved while this table parses, so the language chosen by ConfigManager decides the text.
 * text holds the first resolved entry and textList holds all of them.
 */
using UnityEngine;
using System.Collections.Generic;
[System.Serializable]
public class MessageTemplate
{
    public string key;
    public StringTemplate text;
    
    #region ConfigData
    protected static Dictionary<string, MessageTemplate> msData = new Dictionary<string, MessageTemplate>();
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

        // The stored StringTemplate objects are the ones loaded when this table was parsed. After
        // ConfigManager.Reset, this table reparses on next use and picks up the new ones.
        string[] rows = sCSV.Split(new string[] { "%-%\n" }, System.StringSplitOptions.None);
        for (int i = 0; i < rows.Length; i++)
        {
            string[] fields = rows[i].Split(new string[] { "%^%" }, System.StringSplitOptions.None);
            MessageTemplate temp = new MessageTemplate();
            temp.key = fields[0];
            // Splitting on "," allows several strings per message. "a,b" fills textList with both
            // entries and sets text to a's entry, while an empty cell leaves text null.
            string[] textKeys = fields[1].Split(',');
            for (int j = 0; j < textKeys.Length; j++)
            {
                if(textKeys[j] != "")
                {
                    // An unknown string key yields null from StringTemplate.Tem, and that null is
                    // stored.
                    temp.textList.Add(StringTemplate.Tem(textKeys[j]));
                }
            }
            if(temp.textList.Count > 0)
            {
                temp.text = temp.textList[0];
            }

            {
                msData.Add(temp.key, temp);
            }

        }
    }

    public static List<MessageTemplate> Lis(params object[] keys)
    {
        Serialize();

        string key = "";
        foreach (var item in keys)
        {
            key += item.ToString() + ":";
        }

        List<MessageTemplate> results = new List<MessageTemplate>();
        foreach (var item in msData)
        {
            if ((item.Key + ":").StartsWith(key))
            {
                results.Add(item.Value);
            }
        }

        return results;
    }

    public static Dictionary<string, MessageTemplate> Dic()
    {
        Serialize();
        return msData;
    }

    public static MessageTemplate Tem(params object[] keys)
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

        MessageTemplate temp;
        if (msData.TryGetValue(key, out temp))
            return temp;
        return null;
    }

    /// <summary>
    /// Created per instance before parsing, so the loop above can add to it without creating it.
    /// </summary>
    public List<StringTemplate> textList = new List<StringTemplate>();
    #endregion
}
