// A plain stand-in for the Unity engine's scene loading.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    /// <summary>
    /// This loads at once, unlike Unity, which finishes loading on the next frame.
    /// </summary>
    public static void LoadScene(string sceneName) => PlayerLoop.Load(sceneName);
}
