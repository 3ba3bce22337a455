/*
 * Keeps one lazily created GameManager that forwards tracking events to the running
 * GameApplication and writes numeric remote parameters over GlobalTemplate values.
 */
using System.Globalization;
public class GameManager
{
    private static GameManager _instance = null;

    public static GameManager getInstance()
    {
        return _instance ?? (_instance = new GameManager());
    }

    public void Track(string eventName)
    {
        GameApplication.Instance.TrackEvent(eventName);
    }

    public void OnADWasClicked()
    {
        Track("ad_clicked");
    }

    // A remote parameter that parses as a number overrides the GlobalTemplate row of the same key.
    public void RefreshRemoteParams()
    {
        foreach (GlobalTemplate global in GlobalTemplate.Dic().Values)
        {
            float value;
            // Parsing is culture-independent, so "2.5" gives 2.5 on any device and "1,000" gives
            // 1000; a key with no remote value, or a text like "many", leaves the value unchanged.
            if (float.TryParse(GameApplication.Instance.GetRemoteParam(global.key), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value))
                global.value = value;
        }
    }
}
