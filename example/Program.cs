// The start: does Unity's part on the engine stand-in in stubs/ (builds scenes 0 and 1, runs frames,
// sends the clicks, drags and contact) and prints what the scripts of src/ show at each step.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

var menu = Scenes.Menu(out var best);
Engine.Frame(0.02f);
Console.WriteLine($"Menu: {menu.text.text} losses, best score {best.text}");
menu.gameObject.SendMessage("OnMouseUpAsButton");
Console.WriteLine($"Play pressed: scene {SceneManager.GetActiveScene().buildIndex} asked for");

var game = Scenes.Game();
var label = "";
void Frame()
{
    Engine.Frame(0.02f);
    if (game.player.Score.text != label) Console.WriteLine("Score: " + (label = game.player.Score.text));
}

// Six short drags each side, half a second apart.
foreach (var (side, x) in new[] { ("left", 200f), ("right", 880f) })
    for (int drag = 0; drag < 6; drag++)
    {
        for (int f = 0; f < 25; f++)
        {
            Frame();
            if (f < 5)
            {
                Input.mousePosition = new Vector3(x, 960, 0);
                game.drag.gameObject.SendMessage("OnMouseDrag");
            }
        }
        Console.WriteLine($"Dragged {side} of the centre: ball at {game.player.transform.position}");
    }

var shape = GameObject.Find("Hexagon(Clone)");
game.player.gameObject.SendMessage("OnTriggerEnter2D", shape.GetComponent<Collider2D>());
Console.WriteLine($"A shape's wall touched the ball: lost panel open {game.player.lostPanel.active}, " +
                  $"\"{game.player.bestScore.text}\", best score saved {PlayerPrefs.GetInt("score")}, " +
                  $"losses {PlayerPrefs.GetInt("loseStreak")}");
float scale = shape.transform.localScale.x, rate = game.spawner.spawnRate;
for (int f = 0; f < 100; f++) Frame();
Console.WriteLine($"Two seconds on: shape scale {scale:F2} -> {shape.transform.localScale.x:F2}, " +
                  $"spawn rate {rate:F3} -> {game.spawner.spawnRate:F3}");

game.restart.gameObject.SendMessage("OnMouseUpAsButton");
Console.WriteLine($"Restart pressed: scene {SceneManager.GetActiveScene().buildIndex} asked for");
