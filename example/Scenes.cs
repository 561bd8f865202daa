// The host's part, which Unity's scene files do: builds the objects that scenes 0 and 1 hold, with
// the scripts of src/ on them and their fields set as the scenes set them. Art is blank placeholders.
using UnityEngine;
using UnityEngine.UI;

public class GameScene
{
    public PlayerController player;
    public Spawner spawner;
    public move drag;
    public pauseScript pause;
    public Restart restart;
}

public static class Scenes
{
    public static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    /// <summary>A UI object with an Image; a panel starts closed.</summary>
    public static GameObject Panel(string name, bool open = false)
    {
        var panel = new GameObject(name);
        panel.AddComponent<Image>();
        panel.SetActive(open);
        return panel;
    }

    public static T Button<T>(string name) where T : Component, new() => Panel(name, true).AddComponent<T>();

    /// <summary>Scene 0: the play button with its loss count, and the best score.</summary>
    public static play Menu(out Text best)
    {
        var button = Button<play>("Play");
        button.text = Add<Text>("Losses");
        best = Add<Text>("Best score");
        best.gameObject.AddComponent<MaxScore>();
        return button;
    }

    /// <summary>Scene 1: the camera, the ball, the shape prefab and its spawner, the drag area,
    /// the pause button and the lost panel's restart button.</summary>
    public static GameScene Game()
    {
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        var ball = new GameObject("Player");
        ball.transform.position = new Vector3(0, 1.5f, 0);
        ball.AddComponent<SpriteRenderer>();
        var game = new GameScene { player = ball.AddComponent<PlayerController>() };
        for (int i = 0; i < game.player.sprites.Length; i++) game.player.sprites[i] = new Sprite("skin " + i);
        game.player.Score = Add<Text>("Score");
        game.player.lostPanel = Panel("Lost panel");
        game.player.bestScore = Add<Text>("Lost text");
        game.player.newBestScorePanel = Panel("New best banner");

        var shape = Engine.Prefab(new GameObject("Hexagon") { tag = "point" });
        shape.AddComponent<Collider2D>();
        shape.AddComponent<HexagonScript>().rb = shape.AddComponent<Rigidbody2D>();
        game.spawner = Add<Spawner>("Spawner");
        game.spawner.hexagonPrefab = shape;
        game.spawner.player = ball;

        game.pause = Button<pauseScript>("Pause");
        game.pause.player = ball;
        game.pause.panel = Panel("Pause panel");
        game.drag = Add<move>("Drag area");
        game.drag.slider = Add<Slider>("Speed");
        game.drag.player = ball;
        game.drag.pause = game.pause.gameObject;
        game.restart = Button<Restart>("Restart");
        return game;
    }
}
