/*
 * Reads each template's raw text from Resources and passes it to that template's SetSerializeCsv,
 * at most once unless Reset is called. Templates call Initialize from their own Serialize, so the
 * first table read triggers loading of all of them, while each table still parses its own text
 * lazily.
 */
using UnityEngine;
using System;
public class ConfigManager
{
	#region Singleton

	private static bool sInitialized = false;
	private ConfigManager()
	{
		
	}
    public static Func<String, String> onLanguageConvert;

	private static string GetConfigText(string name)
	{
		// Resources.Load returns null when no TextAsset has that name, and reading .text then
		// throws.
		TextAsset ta = Resources.Load<TextAsset>(name);
		string val = ta.text;
		Resources.UnloadAsset(ta);
		return val;
	}

	/// <summary>
	/// 为了编辑器接口即时生效而加的初始化重置
	/// </summary>
	public static void Reset()
	{
		sInitialized = false;
		Initialize();
	}

	/// <summary>
	/// 初始化
	/// </summary>
	public static void Initialize()
	{
		if (sInitialized)
			return;
		sInitialized = true;
        string lang = Application.systemLanguage.ToString().ToLower();
        // Any Chinese variant collapses to one value; for example, "chinesesimplified" becomes
        // "chinese". Only that exact value selects StringTemplate_Chinese below.
        lang = lang.Contains("chinese") ? "chinese" : lang;
        // Receives the lowercased name and may remap it. It is read only inside Initialize, so
        // setting it afterwards takes effect only after Reset.
        if (onLanguageConvert != null) {
            lang = onLanguageConvert(lang);
        }

        BalloonTemplate.SetSerializeCsv(GetConfigText("BalloonTemplate"));
        BoxTemplate.SetSerializeCsv(GetConfigText("BoxTemplate"));
        BulletTemplate.SetSerializeCsv(GetConfigText("BulletTemplate"));
        CharacterTemplate.SetSerializeCsv(GetConfigText("CharacterTemplate"));
        ChatTemplate.SetSerializeCsv(GetConfigText("ChatTemplate"));
        GlobalTemplate.SetSerializeCsv(GetConfigText("GlobalTemplate"));
        LevelTemplate.SetSerializeCsv(GetConfigText("LevelTemplate"));
        MessageTemplate.SetSerializeCsv(GetConfigText("MessageTemplate"));
        SoundTemplate.SetSerializeCsv(GetConfigText("SoundTemplate"));
        if(lang == "chinese") StringTemplate.SetSerializeCsv(GetConfigText("StringTemplate_Chinese"));
        else StringTemplate.SetSerializeCsv(GetConfigText("StringTemplate"));
        TalentTemplate.SetSerializeCsv(GetConfigText("TalentTemplate"));
        ThemeTemplate.SetSerializeCsv(GetConfigText("ThemeTemplate"));
    }

	#endregion Singleton
}
