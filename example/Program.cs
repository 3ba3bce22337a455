using UnityEngine;

// The host's part: the engine starts the game, the SDK hands in remote parameters and an ad click,
// and the player leaves the game and comes back.
public class Program
{
    /// <summary>
    /// Each argument is key=value and becomes a remote parameter; an argument without '=' sets its
    /// key to an empty string.
    /// </summary>
    public static void Main(string[] args)
    {
        GameObject host = new GameObject();
        GameApplication game = host.AddComponent<GameApplication>();

        foreach (string argument in args)
        {
            string[] pair = argument.Split('=', 2);
            game.RemoteParams[pair[0]] = pair.Length > 1 ? pair[1] : "";
        }
        game.onGetRemoteParamsCompleted();
        game.onADWasClicked();

        // Losing focus and then regaining it schedules the reminders and then clears them.
        host.SendMessage("OnApplicationFocus", false);
        host.SendMessage("OnApplicationFocus", true);
    }
}
