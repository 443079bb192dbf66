using System.Collections.Generic;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public GameOverUI gameOverUI;

    public List<GameObject> enemies;

    public GameObject PauseMenu;

    public Health health;

    public bool isGamePaused;

    // Start is called before the first frame update
    void Start()
    {
        // Resets the time scale, which a previous pause or game-over may have left at 0 when the
        // scene reloads.
        Time.timeScale = 1;

        LockCursor();
    }

    // Update is called once per frame
    void Update()
    {
        // When pressed P it will toggle game pause on/off
        if (Input.GetKeyDown(KeyCode.P) && !gameOverUI.gameObject.activeSelf)
        {
            // Pause is not toggled over the game-over screen, so its cursor stays free.
            TogglePause();
        }

        CheckforGameOver();
    }

    /// <summary>
    /// When toggled, the player can move freely, and wont be able to move while in Pause Menu, and vice versa
    /// </summary>

    public void TogglePause()                                            // Toggle game pause (On/Off)
    {

        if (isGamePaused == true)                            // When toggled off, PauseMenu/Background is inactive and player can move freely
        {
            PauseMenu.SetActive(false);
            // The time scale is restored to 1 so physics and movement resume.
            Time.timeScale = 1;
            isGamePaused = false;
        }
        else                                                // When toggled on, PauseMenu/Background is active and player wont be able to move
        {
            PauseMenu.SetActive(true);
            // A time scale of 0 freezes physics and scaled time; Update still runs, so input
            // gating uses isGamePaused.
            Time.timeScale = 0;
            isGamePaused = true;
        }

    }

    /// Checks for game over if enemy count equals 0 or the player has no health left

    public void CheckforGameOver()
    {
        // When Enemies equals 0, game is over and player wins
        if (enemies.Count <= 0)
        {
            // An empty enemy list also counts as a win, including one left empty in the scene
            // setup.
            Time.timeScale = 0;
            gameOverUI.gameObject.SetActive(true);
            gameOverUI.WinScreen();
            // Returning here means a win takes priority when the last enemy and the player die
            // together.
            return;
        }

        if (health.playerHealth <= 0)
        {
            Time.timeScale = 0;
            gameOverUI.gameObject.SetActive(true);
            gameOverUI.LoseScreen();
        }
    }


    public void LockCursor()
    {

        Cursor.lockState = CursorLockMode.Locked;

        Cursor.visible = false;
    }


}
