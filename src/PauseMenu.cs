using UnityEngine;
using UnityEngine.SceneManagement;    // In order to call "SceneManagement", include this at the top of the script so that we can call the settings in the scene manager
public class PauseMenu : MonoBehaviour
{
    public GameManager gameManager;

    private void OnEnable()                               // When PauseMenu is set active, make cursor visible so that you can have access to what's on the UI or screen
    {
        Cursor.lockState = CursorLockMode.None;    // Unlock the cursor
        Cursor.visible = true;                    // Cursor is visible
    }

    private void OnDisable()                             // When Pausemenu is set Inactive, lock the cursor so that it wont be attached to the UI
    {
        // Locks the cursor again so mouse look works after resuming.
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;

    }

    public void ResumeGame()
    {
        gameManager.TogglePause();
    }

    public void ReturnToMainMenu()
    {
        // Unpausing first makes OnDisable relock the cursor, so it is freed again for the main
        // menu's buttons; the next scene's GameManager resets the time scale.
        gameManager.TogglePause();
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
        SceneManager.LoadScene("Main Menu");
    }
}
