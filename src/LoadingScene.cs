using UnityEngine.SceneManagement;
public class LoadingScene
{
    // Shows the loading scene while the target scene loads behind it.
    public static void GotoScene(string sceneName, string loadingSceneName)
    {
        // The synchronous load must come first, or it would replace the target scene.
        SceneManager.LoadScene(loadingSceneName);
        SceneManager.LoadSceneAsync(sceneName);
    }
}
