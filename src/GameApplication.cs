/*
 * Boots the game from a Unity component. Awake records the instance and sets up the frame rate,
 * sound key lookup, items and A/B weights. Initialization then calls Login, registers
 * notifications, forwards ad-click and remote-parameter callbacks to GameManager, and loads the
 * startup scene. When the app loses focus, it schedules notification texts read from
 * MessageTemplate.
 */
using UnityEngine;
using MelravanAds.N;
using GameAppStore.N;
using IosNtfSent.N;
public class GameApplication : TelbeTo
{
    public static string StartupScene = "GameScene";

    private static GameApplication _instance = null;

    public static GameApplication Instance
    {
        get
        {
            // When there is no instance yet, a new GameObject gets this component, and its Awake
            // stores it in _instance.
            return _instance ?? new GameObject().AddComponent<GameApplication>();
        }
    }

    protected override void Awake()
    {
        _instance = this;
        base.Awake();

        Application.targetFrameRate = 60;

        SampleSound2D.OnKey2Audio = Sound2DKey2AudioProxy.OnKey2Audio;
        SampleSound2D.OnKey2AudioNoParam = Sound2DKey2AudioProxy.OnKey2AudioNoParam;

        ItemManager.Instance.Initialize();

        ABTestManager.SetWithWeights(new int[] { 5, 1, 1, 1, 1 });
        Initialization();
    }

    private void Initialization()
    {
        Login();
        Input.multiTouchEnabled = false;

        RegisterLocalNotification();
        onADWasClicked += () =>
        {
            GameManager.getInstance().OnADWasClicked();
        };
        onGetRemoteParamsCompleted += () =>
        {
            GameManager.getInstance().RefreshRemoteParams();
        };
        GameManager.getInstance().Track("melravan_game_init");

        // An empty StartupScene skips the scene change.
        if (StartupScene != "")
            LoadingScene.GotoScene(StartupScene, "LoadingScene");
    }

    void OnApplicationFocus(bool isFocus)
    {
        ClearAllLocalNotifications();
        // Pending notifications are cleared on every focus change, and three new ones are
        // scheduled only when focus is lost. All three MessageTemplate keys must exist with
        // resolved text, because the results are dereferenced directly.
        if(!isFocus)AddCommonLocalNotifications(MessageTemplate.Tem("notify:nextday").text.text, MessageTemplate.Tem("notify:thirdday").text.text, MessageTemplate.Tem("notify:fourthday").text.text);
    }
}
