// A stand-in for the Unity engine: the scene manager.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    // The host builds the scene before the next frame.
    public static void LoadScene(string sceneName) => Engine.next = sceneName;
}
