using UnityEngine;
using Xunit;

// The tests share the engine's static state, so they stay in one class and don't run in parallel.
public class GameTests
{
    static Transform Player => GameObject.Find("Player").transform;
    static GameManager Manager => GameObject.FindWithTag("GameController").GetComponent<GameManager>();

    static string Play(params string[] lines) => lines.Aggregate("", (_, line) => Program.Play(line));

    static string Level(params string[] lines)
    {
        Program.Start();
        return Play(["click:StartGame", .. lines]);
    }

    static string[] Frames(string line, int count) => Enumerable.Repeat(line, count).ToArray();

    static string Log(Action play)
    {
        var log = new StringWriter();
        Console.SetOut(log);
        play();
        return log.ToString();
    }

    [Fact]
    public void MainMenuStartsTheLevelAndExits()
    {
        Assert.Equal("Game Level | player (0.00, 1.00, 0.00) | look (0.00, 0.00) | health 100 | enemies 25,100,100 | paused False | time 1 | cursor Locked", Level());
        var quit = false;
        Application.quitting += () => quit = true;
        Program.Start();
        Play("click:Exit");
        Assert.True(quit);
    }

    [Fact]
    public void WalkingFollowsTheFacingAtOneSpeedAndStopsWhilePaused()
    {
        Assert.Contains("player (0.03, 1.00, -0.03)", Level("Mouse_X=18", "Vertical=1 Horizontal=1"));
        Assert.Contains("player (0.00, 1.00, 0.00)", Level("p", "Vertical=1"));
    }

    [Fact]
    public void JumpingNeedsTheGroundWithinReach()
    {
        Assert.Contains("Jumping!!!", Log(() => Level("space", "")));
        Assert.True(Player.position.y > 1.2f);
        Play(Frames("", 60));
        Assert.Equal(1, Player.position.y, 3);
        Player.position = new Vector3(0, 5, 0);
        Assert.DoesNotContain("Jumping!!!", Log(() => Play("space")));
    }

    [Fact]
    public void MouseLookTurnsAndTiltsWithinNinetyDegrees()
    {
        Level("Mouse_X=18 Mouse_Y=4");
        Assert.Equal("(1.00, 0.00, 0.00)", Player.forward.ToString());
        Assert.True(Player.GetChild(1).forward.y > 0.3f);
        Assert.Contains("look (90.00, 20.00)", Play("Mouse_X=2 Mouse_Y=14"));
    }

    [Fact]
    public void ClickFiresABulletAlongTheSpawnForwardUnlessPaused()
    {
        Level("Mouse_X=-18 mouse_0");
        Assert.Equal("(-1.80, 1.50, 0.00)", GameObject.Find("Bullet").transform.position.ToString());
        Level("p", "mouse_0");
        Assert.Null(GameObject.Find("Bullet"));
    }

    [Fact]
    public void BulletsDealTwentyFiveAndAreDestroyedOnAnyCollision()
    {
        Assert.Contains("enemies 100,100", Level(["mouse_0", .. Frames("", 8)]));
        Assert.Contains("enemies 75,100", Play(["mouse_0", .. Frames("", 30)]));
        Assert.Null(GameObject.Find("Bullet"));
        Level("Mouse_Y=-8 mouse_0", "", "");
        Assert.Null(GameObject.Find("Bullet"));
    }

    [Fact]
    public void EnemiesChaseAtTheirSpeedAndHitOncePerContact()
    {
        Level();
        Assert.Equal(17, GameObject.Find("SmallEnemy").transform.position.z, 3);
        Assert.Equal(59, GameObject.Find("LargeEnemy").transform.position.z, 3);
        Assert.Contains("health 90 |", Play(Frames("", 30)));
        Assert.Contains("health 40 |", Play(Frames("", 30)));
    }

    [Fact]
    public void DeadEnemyLeavesTheListAndTheScene()
    {
        Level();
        GameObject.Find("SmallEnemy").GetComponent<Enemy>().TakeDamage(25);
        Assert.Contains("enemies 100,100 |", Play(""));
        Assert.Null(GameObject.Find("SmallEnemy"));
    }

    [Fact]
    public void PauseStopsTimeAndFreesTheCursorUntilResumed()
    {
        Assert.EndsWith("paused True | time 0 | cursor None", Level("p"));
        Assert.NotNull(GameObject.Find("Pause Menu"));
        Assert.EndsWith("paused False | time 1 | cursor Locked", Play("click:ResumeGame"));
        Assert.Null(GameObject.Find("Pause Menu"));
        Assert.Equal("Main Menu | cursor None", Play("p", "click:ReturnToMainMenu"));
    }

    [Fact]
    public void GameOverShowsWinOrLoseAndRestarts()
    {
        Assert.EndsWith("enemies  | paused False | time 0 | cursor None | YOU WIN!!!", Level(Frames("mouse_0", 60)));
        Assert.EndsWith("health -10 | enemies 25,100,100 | paused False | time 0 | cursor None | YOU LOSE ):", Level(Frames("", 100)));
        Assert.EndsWith("health 100 | enemies 25,100,100 | paused False | time 1 | cursor Locked", Play("click:RestartGame"));
        Manager.enemies.Clear();
        Manager.health.playerHealth = 0;
        Assert.EndsWith("YOU WIN!!!", Play(""));
        Assert.Equal("Main Menu | cursor None", Play("click:ReturntoMenu"));
    }
}
