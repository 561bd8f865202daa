/*
 * Runs the full scene from Scenes.Game through frames, drags, presses and contacts. It checks
 * spawning, shrinking, scoring, the drag turn, pause, and what a loss saves and shows. The
 * constructor gives each test its own scene. Drag sets the pointer before it sends the drag. Lose
 * touches a player with the first active shape clone, so at least one frame must have spawned a
 * shape, or Find gives null.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests : Stage
{
    readonly GameScene game;

    public GameTests() => game = Scenes.Game();

    /// <summary>
    /// At 100 pixels a unit around the 540-pixel centre, these points lie 3.4 units left and right
    /// of the ball's axis.
    /// </summary>
    static Vector3 Left => new Vector3(200, 960, 0);
    static Vector3 Right => new Vector3(880, 960, 0);

    void Drag(Vector3 at)
    {
        Input.mousePosition = at;
        Send(game.drag, "OnMouseDrag");
    }

    void Lose(GameScene scene = null) =>
        Send((scene ?? game).player, "OnTriggerEnter2D", GameObject.Find("Hexagon(Clone)").GetComponent<Collider2D>());

    [Fact]
    public void ShapesSpawnTurnShrinkAndScore()
    {
        // After two frames the clone's Rigidbody2D has turned while the prefab's stays at 0, which
        // shows that Instantiate gave the clone its own body.
        Engine.Run(0.04f);
        var shape = GameObject.Find("Hexagon(Clone)");
        Assert.Equal("skin 0", game.player.GetComponent<SpriteRenderer>().sprite.name);
        Assert.NotEqual(0f, shape.GetComponent<Rigidbody2D>().rotation);
        Assert.Equal(0f, game.spawner.hexagonPrefab.GetComponent<Rigidbody2D>().rotation);
        Assert.Equal(9.95f, shape.transform.localScale.x, 3);

        // One more second takes the scale from 9.95 to 7.45, a shrink of 2.5 a second.
        Engine.Run(1f);
        Assert.Equal(7.45f, shape.transform.localScale.x, 3);
        Assert.Equal(10.2f, shape.transform.eulerAngles.z, 3);

        Engine.Run(5f);
        Assert.Equal(2, game.player.score);
        Assert.Equal("2", game.player.Score.text);
        Assert.Equal(0.62f, game.spawner.spawnRate, 3);
    }

    [Fact]
    public void SpawnRateStopsRisingAtItsCap()
    {
        // The rate starts just under the cap. Over three more seconds it ends only 0.005 higher.
        game.spawner.spawnRate = 1.198f;
        Engine.Run(3f);
        Assert.Equal(1.203f, game.spawner.spawnRate, 4);
    }

    [Fact]
    public void DragsTurnTheBallEachWayAtTheSavedSpeed()
    {
        // With no saved speed, the first frame saves and shows 450, so one drag turns 450 × 0.02 =
        // 9 degrees.
        Engine.Frame(0.02f);
        Assert.Equal(450f, PlayerPrefs.GetFloat("moveSpeed"));
        Assert.Equal(450f, game.drag.slider.value);

        Drag(Left);
        Assert.Equal(9f, game.player.transform.eulerAngles.z, 3);
        Assert.True(game.player.transform.position.x < 0);
        // 9 − 9 − 9 = −9.
        Drag(Right);
        Drag(Right);
        Assert.Equal(-9f, game.player.transform.eulerAngles.z, 3);

        // Each drag turns by the frame's time: a frame twice as long turns twice as far.
        Engine.Frame(0.04f);
        // −9 − 450 × 0.04 = −27.
        Drag(Right);
        Assert.Equal(-27f, game.player.transform.eulerAngles.z, 3);
    }

    [Fact]
    public void DragsUseASavedSpeedAndDoNothingWhilePausedOrAfterALoss()
    {
        // A saved 100 gives 100 × 0.02 = 2 degrees a drag.
        PlayerPrefs.SetFloat("moveSpeed", 100);
        Engine.Frame(0.02f);
        Drag(Left);
        Assert.Equal(2f, game.player.transform.eulerAngles.z, 3);

        Press(game.pause);
        // No frame runs after the press, so Time.deltaTime still holds 0.02 even at timeScale 0.
        // The drag still turns nothing.
        Drag(Left);
        Press(game.pause);
        Assert.Equal(2f, game.player.transform.eulerAngles.z, 3);

        Lose();
        Drag(Left);
        Assert.Equal(2f, game.player.transform.eulerAngles.z, 3);
    }

    [Fact]
    public void APointContactEndsTheRunAndSavesTheBeatenBest()
    {
        // By 4.1 seconds the first point has scored, so the loss beats the unsaved best of 0.
        Engine.Run(4.1f);
        var shape = GameObject.Find("Hexagon(Clone)");
        Lose();
        Assert.True(game.player.lostPanel.active);
        Assert.Equal("New Best Score!", game.player.bestScore.text);
        Assert.Equal(1, PlayerPrefs.GetInt("score"));
        Assert.Equal(1, PlayerPrefs.GetInt("loseStreak"));

        // After the loss, three seconds of frames change neither the shape's scale nor the spawn
        // rate.
        float scale = shape.transform.localScale.x, rate = game.spawner.spawnRate;
        Engine.Run(3f);
        Assert.Equal(scale, shape.transform.localScale.x);
        Assert.Equal(rate, game.spawner.spawnRate);
    }

    [Fact]
    public void OtherContactsGoOnAndALossShortOfTheBestKeepsItWithAnAdEveryFourth()
    {
        PlayerPrefs.SetInt("score", 5);
        Engine.Frame(0.02f);
        // This collider's object keeps the default tag, not the shape's "point", so the run goes
        // on.
        Send(game.player, "OnTriggerEnter2D", Scenes.Add<Collider2D>("Ball's own"));
        Assert.False(game.player.lose);

        // Each loss uses a new scene. The stubbed ad prints "Ad:", so the captured output shows
        // that only the fourth loss in a row shows one.
        for (int loss = 1; loss <= 4; loss++)
        {
            var game = Scenes.Game();
            Engine.Frame(0.02f);
            var said = Output(() => Lose(game));
            Assert.Equal("You Lost", game.player.bestScore.text);
            Assert.Equal(loss == 4, said.Contains("Ad:"));
        }
        Assert.Equal(5, PlayerPrefs.GetInt("score"));
        Assert.Equal(4, PlayerPrefs.GetInt("loseStreak"));
    }

    [Fact]
    public void TheBannerShowsOnceTheBestIsPassedAndFades()
    {
        // The score passes the best of 0 between 4 and 4.1 seconds.
        Engine.Run(4f);
        Assert.False(game.player.newBestScorePanel.active);
        Engine.Run(0.1f);
        Assert.True(game.player.newBestScorePanel.active);
        var banner = game.player.newBestScorePanel.GetComponent<Image>();
        float alpha = banner.color.a;
        Engine.Run(1f);
        // The banner's alpha falls by 0.3 a second.
        Assert.Equal(alpha - 0.3f, banner.color.a, 3);
    }

    [Fact]
    public void PauseStopsTimeAndTheNextPressResumes()
    {
        Engine.Run(1f);
        var shape = GameObject.Find("Hexagon(Clone)");
        Press(game.pause);
        Assert.True(game.pause.panel.active);
        Assert.Equal(0f, Time.timeScale);
        float scale = shape.transform.localScale.x;
        // At timeScale 0 each frame's deltaTime is 0, so the shape cannot shrink.
        Engine.Run(1f);
        Assert.Equal(scale, shape.transform.localScale.x);

        Press(game.pause);
        Assert.False(game.pause.panel.active);
        Assert.Equal(1f, Time.timeScale);
        Engine.Run(0.2f);
        Assert.True(shape.transform.localScale.x < scale);
    }

    [Fact]
    public void PauseIgnoresPressesAndHoversAfterALoss()
    {
        // A hover sprite is set, so a hover that worked would show up on the Image.
        game.pause.selectedSprite = new Sprite("hover");
        Engine.Frame(0.02f);
        Lose();
        Send(game.pause, "OnMouseEnter");
        Press(game.pause);
        Assert.Null(game.pause.GetComponent<Image>().sprite);
        Assert.False(game.pause.panel.active);
        // timeScale stays 1, so the press after the loss did not pause.
        Assert.Equal(1f, Time.timeScale);
    }
}
