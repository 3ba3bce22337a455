/*
 * Loads chat text rows into a static dictionary the first time any accessor runs, keyed by the
 * first field; InChat, ReduceChat and ChangeChar are all kept as raw strings. CharacterTemplate
 * reaches this table through Tem while it parses, so a missing key there becomes a null chat entry
 * rather than an error.
 */
using UnityEngine;
using System.Collections.Generic;
[System.Serializable]
public class ChatTemplate
{
    public string key;
    public string InChat;
    public string ReduceChat;
    public string ChangeChar;
    
    #region ConfigData
    protected static Dictionary<string, ChatTemplate> msData = new Dictionary<string, ChatTemplate>();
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

        // Supplies sCSV through SetSerializeCsv only on ConfigManager's first run. If
        // ConfigManager has already initialized, this returns at once and the text it set earlier
        // is used.
        ConfigManager.Initialize();

        sInitialized = true;

        msData.Clear();

        string[] rows = sCSV.Split(new string[] { "%-%\n" }, System.StringSplitOptions.None);
        for (int i = 0; i < rows.Length; i++)
        {
            string[] fields = rows[i].Split(new string[] { "%^%" }, System.StringSplitOptions.None);
            ChatTemplate temp = new ChatTemplate();
            temp.key = fields[0];
            temp.InChat = fields[1];
            temp.ReduceChat = fields[2];
            temp.ChangeChar = fields[3];

            {
                msData.Add(temp.key, temp);
            }

        }
    }

    /// <summary>
    /// Matches whole key segments only: Lis("hero") returns "hero" and "hero:1" but not "heroine".
    /// The ":" appended to both sides stops a partial segment from matching.
    /// </summary>
    public static List<ChatTemplate> Lis(params object[] keys)
    {
        Serialize();

        string key = "";
        foreach (var item in keys)
        {
            key += item.ToString() + ":";
        }

        List<ChatTemplate> results = new List<ChatTemplate>();
        foreach (var item in msData)
        {
            if ((item.Key + ":").StartsWith(key))
            {
                results.Add(item.Value);
            }
        }

        return results;
    }

    public static Dictionary<string, ChatTemplate> Dic()
    {
        Serialize();
        return msData;
    }

    public static ChatTemplate Tem(params object[] keys)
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

        ChatTemplate temp;
        if (msData.TryGetValue(key, out temp))
            return temp;
        return null;
    }

    #endregion
}
