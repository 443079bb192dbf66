using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Does the engine's part: builds the two scenes, plays a frame per line of input and prints the screen.
public static class Program
{
    // The buttons of the scene: the handler's name and the script that holds it.
    static Dictionary<string, MonoBehaviour> buttons = new();
    static GameManager gameManager;
    static MouseLook mouseLook;
    static Text gameOverText;

    public static void Main()
    {
        var quit = false;
        Application.quitting += () => quit = true;
        Start();
        for (string line; !quit && (line = Console.ReadLine()) != null;)
        {
            Console.WriteLine(Play(line));
        }
    }

    public static void Start()
    {
        Engine.build = Build;
        SceneManager.LoadScene("Main Menu");
        Engine.Frame();
    }

    // Plays one frame with the input of one line and returns what the screen shows.
    public static string Play(string line)
    {
        Input.down.Clear();
        Input.axes.Clear();
        foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(w => w.Replace('_', ' ')))
        {
            var axis = word.Split('=');
            if (axis.Length == 2)
            {
                Input.axes[axis[0]] = float.Parse(axis[1]);
            }
            else if (word.StartsWith("click:"))
            {
                if (buttons.TryGetValue(word[6..], out var screen) && screen.gameObject.activeInHierarchy)
                {
                    screen.GetType().GetMethod(word[6..]).Invoke(screen, null);
                }
            }
            else
            {
                Input.down.Add(word);
            }
        }
        Engine.Frame();
        if (gameManager == null)
        {
            return $"{Engine.scene} | cursor {Cursor.lockState}";
        }
        var enemies = string.Join(",", gameManager.enemies.Select(e => e.GetComponent<Enemy>()._health));
        var status = $"{Engine.scene} | player {gameManager.health.transform.position} | look {mouseLook.mouseLook} | health {gameManager.health.healthValueText.text} | enemies {enemies} | paused {gameManager.isGamePaused} | time {Time.timeScale} | cursor {Cursor.lockState}";
        return gameManager.gameOverUI.gameObject.activeSelf ? status + " | " + gameOverText.text : status;
    }

    static void Build(string scene)
    {
        buttons.Clear();
        gameManager = null;
        if (scene == "Main Menu")
        {
            Buttons(new GameObject("Main Menu").AddComponent<MainMenu>(), "StartGame", "Exit");
            return;
        }
        Box("Ground", new Vector3(0, -0.5f, 0), new Vector3(200, 1, 200)).layer = 8;

        var player = Box("Player", new Vector3(0, 1, 0), new Vector3(1, 2, 1));
        player.tag = "Player";
        player.AddComponent<Rigidbody>().drag = 5;
        var health = player.AddComponent<Health>();
        health.healthValueText = new GameObject("Health Text").AddComponent<Text>();
        var controller = player.AddComponent<PlayerController>();
        controller.groundChecker = Child("Ground Checker", player, new Vector3(0, -1, 0)).transform;
        controller.ground = 1 << 8;
        var camera = Child("Camera", player, new Vector3(0, 0.5f, 0));
        mouseLook = camera.AddComponent<MouseLook>();
        var weapon = camera.AddComponent<Weapon>();
        weapon.bulletSpawn = Child("Bullet Spawn", camera, new Vector3(0, 0, 1)).transform;

        // The bullet prefab is kept out of the running scene.
        weapon.bullet = Box("Bullet", Vector3.zero, new Vector3(0.2f, 0.2f, 0.2f));
        weapon.bullet.AddComponent<Bullet>();
        var body = weapon.bullet.AddComponent<Rigidbody>();
        body.mass = 0.1f;
        body.useGravity = false;
        Engine.objects.Remove(weapon.bullet);

        var manager = new GameObject("GameManager");
        manager.tag = "GameController";
        gameManager = manager.AddComponent<GameManager>();
        gameManager.health = health;
        health.gameManager = controller.gameManager = weapon.gameManager = gameManager;

        gameManager.PauseMenu = new GameObject("Pause Menu");
        var pauseMenu = gameManager.PauseMenu.AddComponent<PauseMenu>();
        pauseMenu.gameManager = gameManager;
        gameManager.PauseMenu.SetActive(false);
        Buttons(pauseMenu, "ResumeGame", "ReturnToMainMenu");

        var gameOver = new GameObject("Game Over");
        gameOverText = Child("Text", Child("Panel", gameOver, Vector3.zero), Vector3.zero).AddComponent<Text>();
        gameManager.gameOverUI = gameOver.AddComponent<GameOverUI>();
        gameOver.SetActive(false);
        Buttons(gameManager.gameOverUI, "RestartGame", "ReturntoMenu");

        gameManager.enemies = new List<GameObject>();
        foreach (var (type, z) in new[] { (typeof(SmallEnemy), 20), (typeof(LargeEnemy), 60), (typeof(LargeEnemy), 80) })
        {
            var enemy = Box(type.Name, new Vector3(0, 1, z), new Vector3(1, 2, 1));
            enemy.tag = "Enemy";
            enemy.AddComponent<NavMeshAgent>().stoppingDistance = 0.9f;
            enemy.AddComponent(type);
            gameManager.enemies.Add(enemy);
        }
    }

    static void Buttons(MonoBehaviour screen, params string[] handlers)
    {
        foreach (var handler in handlers)
        {
            buttons[handler] = screen;
        }
    }

    static GameObject Box(string name, Vector3 position, Vector3 size)
    {
        var box = new GameObject(name);
        box.transform.position = position;
        box.AddComponent<BoxCollider>().size = size;
        return box;
    }

    static GameObject Child(string name, GameObject parent, Vector3 localPosition)
    {
        var child = new GameObject(name);
        child.transform.parent = parent.transform;
        child.transform.localPosition = localPosition;
        return child;
    }
}
