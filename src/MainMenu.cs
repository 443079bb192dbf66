using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;   // In order to call "SceneManagement", include this at the top of the script so that we can call the settings in the scene manager

public class MainMenu : MonoBehaviour
{

    /// <summary>
    /// The scene name must match a scene in the build settings.
    /// </summary>
    public void StartGame()
    {
        SceneManager.LoadScene("Game Level");
    }

    public void Exit()
    {
        // This has no effect when running inside the editor.
        Application.Quit();
    }


}
