/*
 * Tests the tutorial drag area, the backdrop's colour cycling, and the fade and pulse scripts.
 * Each test builds bare objects, runs frames of 0.02 seconds and then reads fields. Each test sets
 * only the fields its script reads, and speeds and times are picked so the results come out as
 * round numbers.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EffectsTests : Stage
{
    [Fact]
    public void TutorialDragsTurnTheBallAtTheSavedSpeedAndItsSliderSavesIt()
    {
        // With a saved speed of 200 and frames of 0.02 seconds, one drag turns 200 × 0.02 = 4
        // degrees.
        PlayerPrefs.SetFloat("moveSpeed", 200);
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        var tutorial = Scenes.Add<HowToPlayPlayer>("Drag area");
        tutorial.player = new GameObject("Player");
        tutorial.player.transform.position = new Vector3(0, 1.5f, 0);
        tutorial.slider = Scenes.Add<Slider>("Speed");
        Engine.Frame(0.02f);
        Assert.Equal(200f, tutorial.slider.value);

        // x = 200 lies 3.4 units left of the 540-pixel centre at 100 pixels a unit, and a left
        // drag turns the positive way.
        Input.mousePosition = new Vector3(200, 960, 0);
        Send(tutorial, "OnMouseDrag");
        Assert.Equal(4f, tutorial.player.transform.eulerAngles.z, 3);
        Assert.True(tutorial.player.transform.position.x < 0);
        // After the speed changes to 300, a right drag turns 300 × 0.02 = 6 degrees back, so 4 − 6
        // = −2.
        tutorial.SpeedChanger(300);
        Assert.Equal(300f, PlayerPrefs.GetFloat("moveSpeed"));
        Input.mousePosition = new Vector3(880, 960, 0);
        Send(tutorial, "OnMouseDrag");
        Assert.Equal(-2f, tutorial.player.transform.eulerAngles.z, 3);
    }

    [Fact]
    public void TheBackdropEasesToAColourPickedEveryWaitSec()
    {
        var camera = Scenes.Add<Camera>("Main Camera");
        var backdrop = Scenes.Add<colorChange>("Backdrop");
        backdrop.background = camera.gameObject;
        backdrop.t = 1;
        backdrop.waitSec = 1;
        Color red = new Color(1, 0, 0, 1), blue = new Color(0, 0, 1, 1);
        // With red as the only colour, the first pick must be red.
        backdrop.colors = new[] { red };
        Engine.Run(0.5f);
        Assert.Equal(red, backdrop.newColor);
        // After half a second the red has eased only part of the way from the camera's default
        // black, about 0.4, so the test checks a range and not an exact value.
        Assert.InRange(camera.backgroundColor.r, 0.35f, 0.42f);

        // Swapping the list does not change the current target until the next pick, waitSec after
        // the first: at 0.9 seconds it is still red, and by 1.1 seconds it is blue.
        backdrop.colors = new[] { blue };
        Engine.Run(0.4f);
        Assert.Equal(red, backdrop.newColor);
        Engine.Run(0.2f);
        Assert.Equal(blue, backdrop.newColor);
    }

    [Fact]
    public void AnOpaqueImageFadesOutAndAnIconSwingsBetweenItsBounds()
    {
        var fade = Scenes.Add<AlphaController>("Fade");
        fade.AlphaObj = Scenes.Panel("Curtain", true);
        var kept = Scenes.Add<AlphaController>("Kept");
        kept.AlphaObj = Scenes.Panel("Half curtain", true);
        kept.AlphaObj.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
        var icon = Scenes.Add<iconScript>("Icon");
        icon.minimum = 1;
        icon.maximum = 2;
        icon.speed = 1;

        // low starts above and high below any scale, so the first frame replaces both.
        float low = 9, high = 0;
        for (int f = 0; f < 125; f++)
        {
            Engine.Frame(0.02f);
            low = System.MathF.Min(low, icon.transform.localScale.x);
            high = System.MathF.Max(high, icon.transform.localScale.y);
        }
        // Steps of 0.02 seconds can pass the exact ends of the swing, so the test checks ranges.
        Assert.InRange(low, 1f, 1.05f);
        Assert.InRange(high, 1.95f, 2f);
        // The alpha falls by one per second over 125 frames of 0.02 seconds: 1 − 2.5 = −1.5, with
        // no stop at zero.
        Assert.Equal(-1.5f, fade.AlphaObj.GetComponent<Image>().color.a, 3);
        // An image that starts half transparent keeps its alpha.
        Assert.Equal(0.5f, kept.AlphaObj.GetComponent<Image>().color.a);
    }
}
