// The host's part, in place of Unity's editor and player: builds the two scenes from the game's scripts,
// turns each typed line into input and frames of 0.02 s, and prints the scene.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Play
{
    /// <summary>
    /// Runs before Begin's first access to Play, so both builders are stored before any LoadScene.
    /// Engine.Load clears the scene and calls the builder stored under the given name, so an
    /// unknown name throws KeyNotFoundException.
    /// </summary>
    static Play()
    {
        Engine.scenes["Start"] = StartScene;
        Engine.scenes["main"] = MainScene;
    }

    /// <summary>
    /// The GameObject constructor already adds the object to Engine.scene. An inactive object stays
    /// there, but Find and frame steps skip it and its children.
    /// </summary>
    static GameObject Make(string name, float x, float y, GameObject parent = null, bool active = true)
    {
        var g = new GameObject(name);
        g.transform.position = new Vector3(x, y, 0);
        g.transform.parent = parent?.transform;
        g.SetActive(active);
        return g;
    }

    static void StartScene()
    {
        var canvas = Make("Canvas", 0, 0);
        // CanvasOption starts hidden, so back and slider under it cannot be clicked, slid or
        // updated until it is shown.
        var options = Make("CanvasOption", 0, 0, null, false);
        Make("start", 0, 1, canvas).AddComponent<start>();
        Make("startgame", 0, 0.5f, canvas).AddComponent<startgame>();
        var menu = Make("options", 0, 0, canvas).AddComponent<Menu>();
        (menu.Canvas, menu.CanvasOption) = (canvas, options);
        Make("exit", 0, -1, canvas).AddComponent<Exit>();
        var back = Make("back", 0, -1, options).AddComponent<BackToMenu1>();
        (back.Canvas, back.CanvasOption) = (canvas, options);
        var slider = Make("slider", 0, 0, options).AddComponent<Slider>();
        slider.value = 1;
        slider.gameObject.AddComponent<Sounds>().slider = slider;
    }

    // A prefab is made, then taken out of the scene.
    static void MainScene()
    {
        Make("escape", 0, 0).AddComponent<Escape>();
        var road = Make("road", 0, 0);
        road.AddComponent<MoveAndSpawnRoad>().road = road;
        // Removing the road keeps it as a template that gets no frames. Instantiate copies its
        // components memberwise, so each copy's MoveAndSpawnRoad still has road pointing at this
        // removed original.
        Engine.scene.Remove(road);
        foreach (var y in new[] { 0, 9.38f })
            MonoBehaviour.Instantiate(road, new Vector3(0.026f, y, 0), Quaternion.identity);
        var car = Make("car", 0, 0);
        car.tag = "Car";
        car.AddComponent<MoveObjects>();
        Engine.scene.Remove(car);
        Make("spawner", 0, 6).AddComponent<SpawnCars>().cars = new[] { car };
        // restart, mainmenu and result start hidden. The crash test finds them active once the
        // player has hit a car.
        var restart = Make("restart", 0, 1, null, false);
        var mainmenu = Make("mainmenu", 0, 0, null, false);
        var result = Make("result", 0, 3, null, false);
        var number = Make("score", 1.8f, 4.5f).AddComponent<Text>();
        var label = Make("label", 0.8f, 4.5f).AddComponent<Text>();
        (number.text, label.text) = ("0", "Score:");
        var player = Make("player", 0, -3);
        var p = player.AddComponent<Player>();
        (p.playerr, p.restart, p.mainmenu, p.scoreres, p.scoretext, p.textScore) = (player, restart, mainmenu, result, label.gameObject, number);
        var glide = player.AddComponent<Glide>();
        (glide.scorere, glide.score) = (result, label.gameObject);
        player.AddComponent<scorepoint>();
        var r = restart.AddComponent<Restart>();
        (r.player, r.back, r.restart, r.score, r.scorename, r.canvas) = (player, mainmenu, restart, number, label, result);
        mainmenu.AddComponent<BackToMenu>();
    }

    public static void Begin() => SceneManager.LoadScene("Start");

    /// <summary>
    /// The first word picks the input, then frames of 0.02 s run: round(t / 0.02) of them for wait
    /// t, and one otherwise. For example, wait 0.48 gives 24, and wait 0 gives 0, which Math.Max
    /// raises to 1. Key and mouse entries last only the first of these frames, because Step clears
    /// Input.pressed, while axis holds until it is set again.
    /// </summary>
    public static void Line(string line)
    {
        var word = line.Split(' ');
        float frames = 1;
        switch (word[0])
        {
            case "click":
                // Find only sees active objects, so clicking a hidden or unknown name does
                // nothing. OnMouseDown runs at once, before this line's frame.
                GameObject.Find(word[1])?.SendMessage("OnMouseDown");
                break;
            case "key":
                Input.pressed.Add(word[1]);
                break;
            case "mouse":
                // The whole line is stored, so the lines mouse down and mouse up match the strings
                // Input checks.
                Input.pressed.Add(line);
                break;
            case "axis":
                Input.axis = float.Parse(word[1]);
                break;
            case "slide":
                GameObject.Find("slider")?.GetComponent<Slider>().value = float.Parse(word[1]);
                break;
            case "wait":
                frames = MathF.Round(float.Parse(word[1]) / 0.02f);
                break;
        }
        for (int i = 0; i < Math.Max(1, frames); i++)
            Engine.Step(0.02f);
    }

    /// <summary>
    /// After each typed line it prints the loaded scene's name, the volume, and every active
    /// object's name, its position to two decimals and any Text.
    /// </summary>
    public static void Main()
    {
        Application.quitting += () => Environment.Exit(0);
        Begin();
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Line(line);
            Console.WriteLine($"{Engine.loaded}, volume {AudioListener.volume}");
            foreach (var g in Engine.scene.Where(g => g.activeInHierarchy))
                Console.WriteLine($"  {g.name} {g.transform.position} {g.GetComponent<Text>()?.text}");
        }
    }
}
