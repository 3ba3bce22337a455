using System.Globalization;
using System.Reflection;
using MelravanAds.N;
using UnityEngine;
using Xunit;

public class GameApplicationTests
{
    [Fact]
    public void StartingTheGameSetsUpTheEngineTrackingAndSounds()
    {
        // Set to other values first, so the asserts prove Awake wrote 60 and false.
        Application.targetFrameRate = 30;
        Input.multiTouchEnabled = true;

        GameApplication game = new GameObject().AddComponent<GameApplication>();

        Assert.Equal(60, Application.targetFrameRate);
        Assert.False(Input.multiTouchEnabled);
        Assert.Contains("melravan_game_init", game.TrackedEvents);
        // These static SDK delegates answer from the sound table once the component has been
        // added.
        SampleSound2D.AudioInfo bgm = SampleSound2D.OnKey2Audio("bgm");
        Assert.Equal("Sounds/bgm", bgm.ClipPath);
        Assert.Equal(0.5f, bgm.Delay);
        Assert.Equal(0.8f, bgm.Volume);
        Assert.True(bgm.IsLoop);
        Assert.Equal("Sounds/balloon_explode", SampleSound2D.OnKey2AudioNoParam("balloon_explode").ClipPath);
        Assert.Null(SampleSound2D.OnKey2AudioNoParam("no_such_sound"));
    }

    [Fact]
    public void RemoteParamsOverrideOnlyNumericGlobals()
    {
        GameApplication game = new GameObject().AddComponent<GameApplication>();
        // "2.5" parses and replaces speed's 1; "many" fails the parse, so lives keeps 3.
        GlobalTemplate.SetSerializeCsv("speed%^%1%-%\nlives%^%3");
        game.RemoteParams["speed"] = "2.5";
        game.RemoteParams["lives"] = "many";

        game.onGetRemoteParamsCompleted();

        Assert.Equal(2.5f, GlobalTemplate.Tem("speed").value);
        Assert.Equal(3f, GlobalTemplate.Tem("lives").value);

        // A device with comma decimals, where nothing has loaded the config yet.
        CultureInfo culture = CultureInfo.CurrentCulture;
        try
        {
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            // Clearing ConfigManager's private flag and emptying two tables means the callback
            // must reload the shipped config; under de-DE, a culture-dependent parse would read
            // "2.5" as 25.
            typeof(ConfigManager).GetField("sInitialized", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            GlobalTemplate.SetSerializeCsv("");
            SoundTemplate.SetSerializeCsv("");
            game.RemoteParams["knife_speed"] = "2.5";

            game.onGetRemoteParamsCompleted();

            Assert.Equal(2.5f, GlobalTemplate.Tem("knife_speed").value);
            Assert.Equal(0.5f, SoundTemplate.Tem("bgm").Delay);
        }
        finally
        {
            // Restored in finally so a failed assertion doesn't leave German number formatting for
            // later tests.
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void AnAdClickIsTracked()
    {
        GameApplication game = new GameObject().AddComponent<GameApplication>();

        game.onADWasClicked();

        // Only the last event is checked, since Awake has already tracked start-up.
        Assert.Equal("ad_clicked", game.TrackedEvents[game.TrackedEvents.Count - 1]);
    }

    [Fact]
    public void LosingFocusSchedulesTheRemindersAndReturningClearsThem()
    {
        GameObject host = new GameObject();
        GameApplication game = host.AddComponent<GameApplication>();

        // SendMessage finds OnApplicationFocus by reflection; losing focus schedules the three
        // reminder texts in order, and regaining it clears them.
        host.SendMessage("OnApplicationFocus", false);
        Assert.Equal(new[] { MessageTemplate.Tem("notify:nextday").text.text, MessageTemplate.Tem("notify:thirdday").text.text, MessageTemplate.Tem("notify:fourthday").text.text }, game.LocalNotifications);

        host.SendMessage("OnApplicationFocus", true);
        Assert.Empty(game.LocalNotifications);
    }
}
