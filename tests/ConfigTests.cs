/*
 * Checks the config tables built from %^%-separated CSV: reloading shipped text per language,
 * lookups by compound key and prefix, and a character row that links chat and bullet rows.
 */
using Xunit;

// The config tables and the app are static: no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ConfigTests
{
    [Fact]
    public void ResetLoadsTheShippedResourcesInTheChosenLanguage()
    {
        try
        {
            // The converter's result picks which language Reset loads; the finally block clears it
            // and reloads so later tests don't keep the Chinese text.
            ConfigManager.onLanguageConvert = lang => "english";
            ConfigManager.Reset();
            Assert.Equal("Your knives are sharp. Come back and pop some balloons!", MessageTemplate.Tem("notify:nextday").text.text);

            ConfigManager.onLanguageConvert = lang => "chinese";
            ConfigManager.Reset();
            Assert.Equal("飞刀已经磨好了，快回来扎气球吧！", MessageTemplate.Tem("notify:nextday").text.text);
        }
        finally
        {
            ConfigManager.onLanguageConvert = null;
            ConfigManager.Reset();
        }
    }

    [Fact]
    public void LookupsFindRowsByCompoundKeyAndPrefix()
    {
        ConfigManager.Initialize();
        // Rows end with %-% and a newline and fields split on %^%; prefix "a" matches a:1 and a:2
        // but not ab:1, and "many" in the count column comes out as 0.
        LevelTemplate.SetSerializeCsv("a:1%^%One%^%5%^%Sky%-%\na:2%^%Two%^%many%^%Sky%-%\nab:1%^%Other%^%3%^%Sky");

        Assert.Equal("One", LevelTemplate.Tem("a", 1).JsonName);
        Assert.Null(LevelTemplate.Tem("a", 3));
        Assert.Equal(new[] { "a:1", "a:2" }, LevelTemplate.Lis("a").ConvertAll(level => level.key));
        Assert.Equal(3, LevelTemplate.Dic().Count);
        Assert.Equal(0, LevelTemplate.Tem("a:2").KnifeCount);
    }

    [Fact]
    public void CharacterLinksItsChatAndBulletRows()
    {
        ConfigManager.Initialize();
        ChatTemplate.SetSerializeCsv("c1%^%Hi%^%Ow%^%Go%-%\nc2%^%Hey%^%Ouch%^%Me");
        BulletTemplate.SetSerializeCsv("b1%^%1%^%K1%^%0.1%^%%^%%^%%^%%^%%^%%^%%^%%-%\nb2%^%2%^%K2%^%0.2%^%%^%%^%%^%%^%%^%%^%%^%");
        // The chat list c2,,c1 and bullet list b1,b2, yield only their named rows in order, and
        // the first listed row becomes Chat and Bullet.
        CharacterTemplate.SetSerializeCsv("hero%^%1%^%Hero%^%%^%c2,,c1%^%%^%1%^%1%^%%^%%^%%^%%^%%^%%^%b1,b2,%^%%^%");

        CharacterTemplate hero = CharacterTemplate.Tem("hero");

        Assert.Equal(new[] { "c2", "c1" }, hero.ChatList.ConvertAll(chat => chat.key));
        Assert.Equal(new[] { "b1", "b2" }, hero.BulletList.ConvertAll(bullet => bullet.key));
        Assert.Same(hero.ChatList[0], hero.Chat);
        Assert.Same(hero.BulletList[0], hero.Bullet);
    }
}
