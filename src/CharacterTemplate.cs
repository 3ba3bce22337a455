/*
 * Builds character definitions from a delimited text table and links each one to rows of two other
 * tables. During the lazy Serialize pass, the comma-separated keys in the chat and bullet columns
 * are resolved through ChatTemplate.Tem and BulletTemplate.Tem, which parse those tables on
 * demand. The results go into ChatList and BulletList, and the first entry of each is copied to
 * Chat or Bullet. The links are made once per parse, so objects those tables reload later are not
 * picked up until this table reparses.
 */
using UnityEngine;
using System.Collections.Generic;
[System.Serializable]
public class CharacterTemplate
{
    public string key;
    public int Index;
    public string Nickname;
    public string Intros;
    public ChatTemplate Chat;
    public string Icon;
    public int Type;
    public int Rare;
    public string Fragment;
    public string Ability;
    public string RecoverCost;
    public string PrefabsName;
    public string TrunkName;
    public string Broken;
    public BulletTemplate Bullet;
    public string JumpEffect;
    public string GotItemEffect;
    
    #region ConfigData
    protected static Dictionary<string, CharacterTemplate> msData = new Dictionary<string, CharacterTemplate>();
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
            CharacterTemplate temp = new CharacterTemplate();
            temp.key = fields[0];
            int.TryParse(fields[1], out temp.Index);
            temp.Nickname = fields[2];
            temp.Intros = fields[3];
            // Empty pieces are skipped, so "c1,,c2" resolves two keys. An empty cell leaves
            // ChatList empty and Chat null.
            string[] chatKeys = fields[4].Split(',');
            for (int j = 0; j < chatKeys.Length; j++)
            {
                if(chatKeys[j] != "")
                {
                    // Tem returns null for an unknown key, and that null is added as it is, so
                    // entries in ChatList and Chat itself can be null.
                    temp.ChatList.Add(ChatTemplate.Tem(chatKeys[j]));
                }
            }
            if(temp.ChatList.Count > 0)
            {
                temp.Chat = temp.ChatList[0];
            }
            temp.Icon = fields[5];
            // Type and Rare default to 0 when their cells do not parse as integers.
            int.TryParse(fields[6], out temp.Type);
            int.TryParse(fields[7], out temp.Rare);
            temp.Fragment = fields[8];
            temp.Ability = fields[9];
            temp.RecoverCost = fields[10];
            temp.PrefabsName = fields[11];
            temp.TrunkName = fields[12];
            temp.Broken = fields[13];
            // Uses the same scheme as the chat column: "b1,b2" adds both bullets in order, and
            // Bullet points at b1's entry.
            string[] bulletKeys = fields[14].Split(',');
            for (int j = 0; j < bulletKeys.Length; j++)
            {
                if(bulletKeys[j] != "")
                {
                    temp.BulletList.Add(BulletTemplate.Tem(bulletKeys[j]));
                }
            }
            if(temp.BulletList.Count > 0)
            {
                temp.Bullet = temp.BulletList[0];
            }
            temp.JumpEffect = fields[15];
            temp.GotItemEffect = fields[16];

            {
                msData.Add(temp.key, temp);
            }

        }
    }

    public static List<CharacterTemplate> Lis(params object[] keys)
    {
        Serialize();

        string key = "";
        foreach (var item in keys)
        {
            key += item.ToString() + ":";
        }

        List<CharacterTemplate> results = new List<CharacterTemplate>();
        foreach (var item in msData)
        {
            if ((item.Key + ":").StartsWith(key))
            {
                results.Add(item.Value);
            }
        }

        return results;
    }

    public static Dictionary<string, CharacterTemplate> Dic()
    {
        Serialize();
        return msData;
    }

    public static CharacterTemplate Tem(params object[] keys)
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

        CharacterTemplate temp;
        if (msData.TryGetValue(key, out temp))
            return temp;
        return null;
    }

    /// <summary>
    /// Field initializers run when each instance is created, before Serialize fills it, so these
    /// lists already exist when the parse loop adds to them. Each character gets its own pair of
    /// lists.
    /// </summary>
    public List<ChatTemplate> ChatList = new List<ChatTemplate>();
    public List<BulletTemplate> BulletList = new List<BulletTemplate>();
    #endregion
}
