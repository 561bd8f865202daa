/*
 * Tests the skin shop: choosing an unlocked skin, unlocking a locked one by finishing videos, and
 * a hidden skin that appears once its link is opened. The constructor builds a closed unlock panel
 * whose script uses its own object as the panel. It also adds a free ball skin under key 0 and a
 * star skin under key 1 that needs three videos, and both share that panel. Tests set the shared
 * Advertisement.result to decide how each video ends.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SkinTests : Stage
{
    readonly unlockScript unlock;
    readonly SetSkin ball, star;

    public SkinTests()
    {
        unlock = Scenes.Panel("Unlock panel").AddComponent<unlockScript>();
        unlock.panel = unlock.gameObject;
        unlock.text = Scenes.Add<Text>("Videos left");
        ball = Skin("Ball", 0, 0);
        star = Skin("Star", 1, 3);
    }

    SetSkin Skin(string name, int key, int videos)
    {
        var skin = Scenes.Button<SetSkin>(name);
        skin.nameOfImage = name;
        skin.key = key;
        skin.pressedTimes = videos;
        skin.defSprite = new Sprite("default");
        skin.pressedSprite = new Sprite("pressed");
        skin.img = Scenes.Panel(name + " image");
        skin.unlockPanel = unlock.gameObject;
        return skin;
    }

    static string Shown(Component skin) => skin.GetComponent<Image>().sprite.name;

    [Fact]
    public void AnUnlockedSkinIsChosenAndShown()
    {
        // A stored 1 under the skin's name marks it unlocked.
        PlayerPrefs.SetInt("Star", 1);
        Engine.Frame(0.02f);
        Press(star);
        // The next frame redraws the buttons, so only the chosen skin shows its pressed sprite.
        Engine.Frame(0.02f);
        Assert.Equal(1, PlayerPrefs.GetInt("sprite"));
        Assert.Equal("pressed", Shown(star));
        Assert.Equal("default", Shown(ball));
        Assert.False(unlock.panel.active);

        var preview = Scenes.Add<SpriteRenderer>("Preview");
        // The preview's sprite at index 1 matches the chosen key 1, as does the ball's "skin 1" in
        // the game scene.
        preview.gameObject.AddComponent<SkinChanger>().sprites[1] = new Sprite("star");
        var game = Scenes.Game();
        Engine.Frame(0.02f);
        Assert.Equal("star", preview.sprite.name);
        Assert.Equal("skin 1", game.player.GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void ALockedSkinUnlocksOnlyAfterThreeFinishedVideos()
    {
        Engine.Frame(0.02f);
        Assert.True(ball.img.active);
        Assert.False(star.img.active);
        Press(star);
        Engine.Frame(0.02f);
        Assert.True(unlock.panel.active);
        // Pressing a locked skin opens the unlock panel and leaves the chosen skin at 0.
        Assert.Equal(0, PlayerPrefs.GetInt("sprite"));
        Assert.Equal("Watch video 3 times", unlock.text.text);

        // With the stub's default Failed result, the video counts for nothing and three are still
        // needed.
        Press(unlock);
        Assert.Equal(3, star.pressedTimes);

        Advertisement.result = ShowResult.Finished;
        Press(unlock);
        Engine.Frame(0.02f);
        Assert.Equal("Watch video 2 times", unlock.text.text);
        Press(unlock);
        Engine.Frame(0.02f);
        // The text switches to the singular at one.
        Assert.Equal("Watch video 1 time", unlock.text.text);
        Press(unlock);
        // The third finished video closes the panel at once. The next frame saves the unlock and
        // shows the image.
        Assert.False(unlock.panel.active);
        Engine.Frame(0.02f);
        Assert.Equal(1, PlayerPrefs.GetInt("Star"));
        Assert.True(star.img.active);
        Press(star);
        Assert.Equal(1, PlayerPrefs.GetInt("sprite"));
    }

    static secretSkin Secret()
    {
        var secret = Scenes.Button<secretSkin>("Secret");
        // The button's own object is butt, so hiding butt hides the button itself.
        secret.butt = secret.gameObject;
        secret.img = Scenes.Panel("Secret image", true);
        secret.key = 4;
        return secret;
    }

    [Fact]
    public void TheSecretSkinShowsAndCanBeChosenOnlyOnceTheLinkIsOpened()
    {
        var secret = Secret();
        Engine.Frame(0.02f);
        Assert.False(secret.butt.active);
        Assert.False(secret.img.active);
        Press(secret);
        // Pressing the hidden skin chooses nothing.
        Assert.Equal(0, PlayerPrefs.GetInt("sprite"));

        // LoadScene keeps PlayerPrefs, so opening the link here is still known when scene 2 is
        // built again.
        SceneManager.LoadScene(3);
        var link = Scenes.Add<InstLink>("Profile link");
        Assert.Contains("Open URL: https://www.instagram.com/", Output(() => Press(link)));

        SceneManager.LoadScene(2);
        secret = Secret();
        Engine.Frame(0.02f);
        Assert.True(secret.butt.active);
        Assert.True(secret.img.active);
        Press(secret);
        Assert.Equal(4, PlayerPrefs.GetInt("sprite"));
    }
}
