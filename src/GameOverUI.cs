using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;   // In order to call "SceneManagement", include this at the top of the script so that we can call the settings in the scene manager

public class GameOverUI : MonoBehaviour
{
    /// <summary>
    /// When the player goes to Game Over screen, will be able to have access to the cursor to choose upon the restart or return to menu option, and vice versa
    /// </summary>

    private void OnEnable() // When game over screen is set active, make the cursor visible and set lock state to none so I can have the ablility to choose the two choices herein
    {
        // Frees the cursor so the restart and menu buttons can be clicked.
        Cursor.lockState = CursorLockMode.None;

        Cursor.visible = true;
    }


    public void WinScreen()
    {
        // Expects the text to be on the first child of the first child.
        transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "YOU WIN!!!";
    }

    public void LoseScreen()
    {
        transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "YOU LOSE ):";
    }

    public void RestartGame()
    {
        SceneManager.LoadScene("Game Level");
    }

    public void ReturntoMenu()
    {
        SceneManager.LoadScene("Main Menu");
    }
}
