/*
 * Checks scoring, levels, catching, game over and the swan's wrap-around by running the example
 * scene in the stub engine. Each test starts from a freshly loaded scene that has run 55 frames.
 * It then sets Input fields, calls Frame, and reads GameController.instance and the original
 * objects by their index in Program.Scene's array.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Engine state is static and outlives a test, and a game over can leave timeScale at 0, so
    /// each test resets it here.
    /// </summary>
    public GameTests()
    {
        SceneManager.scenes = new() { Program.Scene };
        Time.timeScale = 1;
        SceneManager.LoadScene(0);
        Play(55);
    }

    static GameController Game => GameController.instance;

    static float BallX() => GameObject.scene.Find(o => o.tag == "Ball").transform.position.x;

    static void Play(int frames)
    {
        for (int i = 0; i < frames; i++) SceneManager.Frame();
    }

    [Fact]
    public void BallsComeFasterEachLevel()
    {
        Assert.InRange(BallX(), -12, 12);
        Game.scoreInt = 1001;
        Play(1);
        Assert.Equal("2", Game.levelText.text);
        Assert.Equal(0.2f, GameObject.scene[1].GetComponent<CreateBall>().interval);
    }

    [Fact]
    public void CatchGivesFiveAndAnEffectOnTheHat()
    {
        // With an 800-pixel-wide screen, pixel x maps to world (x - 400) / 30, so a ball at world
        // x 2 needs pixel 460.
        Input.mousePosition = new(400 + BallX() * 30, 0, 0);
        Play(100);
        Assert.Equal("5", Game.scoreText.text);
        Assert.Contains(GameObject.scene, o => o.transform.parent == GameObject.scene[2].transform);
    }

    [Fact]
    public void MissAtZeroEndsTheGameUntilSpace()
    {
        // Pixels 0 and 800 map to world x -13.3 and 13.3, which puts the hat on the far side from
        // the ball.
        Input.mousePosition = new(BallX() > 0 ? 0 : 800, 0, 0);
        Play(110);
        GameController over = Game;
        Assert.True(over.gameOverUI.activeSelf);
        Assert.Equal(0, over.scoreInt);
        Assert.Equal(0, Time.timeScale);
        Input.keyDown = KeyCode.Space;
        Play(1);
        Assert.Equal(1, Time.timeScale);
        Assert.NotSame(over, Game);
        Assert.False(Game.gameOverUI.activeSelf);
    }

    [Fact]
    public void SwanStartsAgainOnTheRight()
    {
        GameObject.scene[4].GetComponent<Swan_Move>().x = -19.95f;
        Play(1);
        Assert.Equal(20, GameObject.scene[4].transform.position.x);
    }
}
