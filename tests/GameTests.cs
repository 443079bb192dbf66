using Xunit;

public class GameTests
{
    static string Play(params string[] lines)
    {
        Program.Start();
        return lines.Select(Program.Play).Last();
    }

    [Fact]
    public void StartGameLoadsTheLevel()
    {
        Assert.Equal("Game Level | player (0.00, 1.00, 0.00) | look (0.00, 0.00) | health 100 | enemies 25,100,100 | paused False | time 1 | cursor Locked", Play("click:StartGame"));
    }
}
