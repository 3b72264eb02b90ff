/*
 * xUnit tests drive the game through Play.Line as the console host does, then check the objects
 * found in the scene, the score text and Engine.loaded. Run reloads the Start scene before its
 * lines, so each call starts from a fresh scene, though Input.axis is kept across reloads. Touch
 * places an object on the player and runs one frame, so the engine's overlap check reports the
 * contact.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static UnityEngine.GameObject;

// The engine's state is static: all tests stay in this one class, so none run at once.
public class GameTests
{
    static void Run(params string[] lines)
    {
        Play.Begin();
        foreach (var line in lines)
            Play.Line(line);
    }

    static Vector3 At(string name) => Find(name).transform.position;

    static string Score() => Find("score").GetComponent<Text>().text;

    static GameObject[] All(string name) => Engine.scene.Where(g => g.name == name).ToArray();

    // Puts the object on the player for a frame.
    static void Touch(GameObject other)
    {
        // The two objects now overlap, so Step sends OnCollisionStay to each of them with the
        // other.
        other.transform.position = At("player");
        Play.Line("wait 0");
    }

    [Fact]
    public void StartLoadsMainWhereScoreCountsFiveASecond()
    {
        Run("click startgame");
        Assert.Equal("main", Engine.loaded);
        // click start runs one frame and wait 2 runs another 100, about 2 s in all, so a score of
        // 10 means five points a second.
        Run("click start", "wait 2");
        Assert.Equal("10", Score());
    }

    [Fact]
    public void OptionsSwapCanvasesAndSliderSetsVolume()
    {
        Run("click options", "slide 0.3");
        Assert.Null(Find("start"));
        Assert.Equal(0.3f, AudioListener.volume);
        Play.Line("click back");
        Assert.NotNull(Find("start"));
        Assert.Null(Find("slider"));
    }

    [Fact]
    public void ExitQuits()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        Run("click exit");
        Assert.True(quit);
    }

    [Fact]
    public void AxisSteersThePlayer()
    {
        foreach (var x in new[] { 1, -1, 0 })
        {
            Run("axis " + x, "click start", "wait 0.48");
            Assert.Equal(1.5f * x, At("player").x, 0.01f);
        }
    }

    [Fact]
    public void RoadBelowMinusEightIsReplacedAtTheTop()
    {
        Run("click start");
        var low = All("road")[0];
        Play.Line("wait 5.34");
        Assert.DoesNotContain(low, Engine.scene);
        Assert.Contains(All("road"), g => g.transform.position.y > 9.3f);
    }

    [Fact]
    public void CarsComeEveryEightTenthsDownFourLanesAndGoBelowMinusSix()
    {
        Run("click start");
        var first = Assert.Single(All("car"));
        Assert.Equal(6f, first.transform.position.y);
        // The click's one frame plus the 38 here make 0.78 s, with still one car. Three more
        // frames reach 0.84 s, past 0.8 s, and bring a second car.
        Play.Line("wait 0.76");
        Assert.Single(All("car"));
        Play.Line("wait 0.06");
        Assert.All(All("car"), c => Assert.Contains(c.transform.position.x, new[] { 1.33f, 0.45f, -0.39f, -1.26f }));
        Assert.Equal(2, All("car").Length);
        Play.Line("wait 5.2");
        Assert.DoesNotContain(first, Engine.scene);
    }

    [Fact]
    public void CarCrashEndsTheRunAndRestartPlaysAgain()
    {
        Run("click start", "wait 2");
        Touch(All("road")[0]);
        Assert.NotNull(Find("player"));
        Touch(All("car")[0]);
        Assert.Null(Find("player"));
        Assert.NotNull(Find("mainmenu"));
        Assert.NotNull(Find("result"));
        Assert.Equal(3f, At("score").y);
        Assert.Equal(3f, At("label").y);
        // The score stays at 10 for a second after the crash, and after restart one second gives
        // 5, so counting stops on a crash and starts again from zero.
        Play.Line("wait 1");
        Assert.Equal("10", Score());
        Play.Line("click restart");
        Assert.Equal(new Vector3(0, -3, 0), At("player"));
        Assert.Null(Find("restart"));
        Assert.Null(Find("mainmenu"));
        Assert.Null(Find("result"));
        Assert.Equal(4.5f, At("label").y);
        Play.Line("wait 1");
        Assert.Equal("5", Score());
    }

    [Fact]
    public void MainMenuButtonAndEscapeGoBackToStart()
    {
        // A key other than escape leaves main loaded.
        Run("click start", "key a");
        Assert.Equal("main", Engine.loaded);
        Play.Line("key escape");
        Assert.Equal("Start", Engine.loaded);
        Run("click start");
        Touch(All("car")[0]);
        Play.Line("click mainmenu");
        Assert.Equal("Start", Engine.loaded);
    }
}
