/*
 * Tests the menu, tutorial pause, settings, rate and scene buttons. Each test builds them one at a
 * time and presses them. Check first moves the active scene to 9, an index that none of the
 * buttons loads, so the index read after the press can come only from that button. PlayerPrefs
 * outlives LoadScene, which is how settings saved in one scene show in the next.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Stage
{
    [Fact]
    public void TutorialPauseTogglesTimeAndTheCloseButtonsClosePanels()
    {
        var pause = Scenes.Button<HowToPlayPause>("Pause");
        pause.panel = Scenes.Panel("Pause panel");
        // The same button opens the panel and stops time, and a second press undoes both.
        Press(pause);
        Assert.True(pause.panel.active);
        Assert.Equal(0f, Time.timeScale);
        Press(pause);
        Assert.False(pause.panel.active);
        Assert.Equal(1f, Time.timeScale);

        var exit = Scenes.Add<exitScript>("Exit");
        var cancel = Scenes.Button<cancelScript>("Cancel");
        exit.panel = cancel.panel = Scenes.Panel("Settings panel", true);
        Press(exit);
        Assert.False(exit.panel.active);
        // Exit has already closed the shared panel, so it is opened again to test cancel.
        cancel.panel.SetActive(true);
        Press(cancel);
        Assert.False(cancel.panel.active);
    }

    [Fact]
    public void MenuButtonsSwapSpritesAndLoadTheirScenes()
    {
        Check<play>(1);
        Check<Skins>(2);
        Check<Inst>(3);
        Check<HowToPlay>(4);
        Check<Back>(0);
        Check<Restart>(1);
    }

    static void Check<T>(int scene) where T : Component, new()
    {
        SceneManager.LoadScene(9);
        // dynamic lets one method set defSprite, selectedSprite and pressedSprite by name on each
        // button type.
        dynamic button = Scenes.Button<T>(typeof(T).Name);
        button.defSprite = new Sprite("default");
        button.selectedSprite = new Sprite("hover");
        button.pressedSprite = new Sprite("pressed");
        Image image = button.GetComponent<Image>();
        Send(button, "OnMouseEnter");
        Assert.Equal("hover", image.sprite.name);
        Send(button, "OnMouseExit");
        Assert.Equal("default", image.sprite.name);
        Press(button);
        Assert.Equal("pressed", image.sprite.name);
        Assert.Equal(scene, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void TheMenuShowsLossesAndTheBestScore()
    {
        // Saved counts that the menu's texts must show after their first frame.
        PlayerPrefs.SetInt("loseStreak", 3);
        PlayerPrefs.SetInt("score", 7);
        var button = Scenes.Menu(out var best);
        Engine.Frame(0.02f);
        Assert.Equal("3", button.text.text);
        Assert.Equal("7", best.text);
    }

    [Fact]
    public void SettingsSaveVolumeAndSpeedAndPutThemBack()
    {
        var settings = Scenes.Button<settingsScript>("Settings");
        settings.panel = Scenes.Panel("Settings panel");
        Press(settings);
        Assert.True(settings.panel.active);

        var volume = Scenes.Add<VolumeController>("Volume");
        volume.music = Scenes.Add<AudioSource>("Music");
        volume.MusicChange(0.3f);
        Assert.Equal(0.3f, volume.music.volume);
        var game = Scenes.Game();
        Engine.Frame(0.02f);
        // A game scene's drag area saves the speed of 300 after its first frame.
        game.drag.SpeedChanger(300);

        // This empties the objects but keeps PlayerPrefs, so the new scripts can only get 0.3 and
        // 300 from the saved values.
        SceneManager.LoadScene(0);
        var volumeSlider = Scenes.Add<setVol>("Volume");
        volumeSlider.slider = Scenes.Add<Slider>("Volume slider");
        var music = Scenes.Add<AudioSource>("Music");
        music.gameObject.AddComponent<changeVol>();
        var speedSlider = Scenes.Add<SliderController>("Speed");
        speedSlider.slider = Scenes.Add<Slider>("Speed slider");
        Engine.Frame(0.02f);
        Assert.Equal(0.3f, volumeSlider.slider.value);
        Assert.Equal(0.3f, music.volume);
        Assert.Equal(300f, speedSlider.slider.value);
    }

    [Fact]
    public void RateOpensTheStorePage()
    {
        var rate = Scenes.Button<rateScript>("Rate");
        // The test captures the console and checks that the press opens the store page.
        Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=", Output(() => Press(rate)));
    }
}
