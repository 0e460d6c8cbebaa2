/*
 * Drives the splash and title scenes through the test host. Each test builds a scene with Lataa,
 * steps frames with Host.Frame, Ruudut or Paina, and then checks PlayerPrefs, Screen, the active
 * scene and Host.quit. Splash is shared by three tests and sets the display modes the game picks
 * from.
 */
using System.Globalization;
using InControl;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Splash and title screen.
/// </summary>
public class AlkuTestit : Peli
{
    static ObvonoSplashPlay Splash()
    {
        // The modes are given out of order, and Screen.resolutions sorts them to 800x600,
        // 1280x720, 1920x1080, so a first start that takes the largest gets 1920x1080.
        Host.displayModes = new[] { new Resolution { width = 1280, height = 720 }, new Resolution { width = 1920, height = 1080 }, new Resolution { width = 800, height = 600 } };
        ObvonoSplashPlay splash = null;
        Lataa("Splash", () => {
            Go("MenuMusic");
            splash = Go<ObvonoSplashPlay>("Splash", typeof(RawImage));
            splash.movie = new MovieTexture(1f);
        });
        // One frame runs before returning, so callers see what the splash's first frame leaves.
        Host.Frame();
        return splash;
    }

    [Fact]
    public void FirstStartTakesLargestModeAndLanguageThenTitleScreenAfterMovie()
    {
        ObvonoSplashPlay splash = Splash();

        // Screen reads these from PlayerPrefs keys, so if the splash never wrote them they would
        // read 1024, 768 and windowed.
        Assert.Equal((1920, 1080, true), (Screen.width, Screen.height, Screen.fullScreen));
        Assert.Equal("full", PlayerPrefs.GetString("resolution"));
        Assert.Equal(1, PlayerPrefs.GetInt("Language"));
        Assert.Same(splash.movie, splash.GetComponent<RawImage>().texture);
        Assert.Same(splash.movie.audioClip, splash.GetComponent<AudioSource>().clip);
        Assert.Equal(1, splash.GetComponent<AudioSource>().playCount);
        // Find only sees active objects, so the menu music is destroyed or switched off by now.
        Assert.Null(GameObject.Find("MenuMusic"));
        Ruudut(50);
        Assert.Equal("Splash", SceneManager.GetActiveScene().name);
        // Counting the frame Splash ran, the load comes after frame 51 and by frame 66.
        Ruudut(15);
        Assert.Equal("TitleScreen", SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// Application.systemLanguage gives ChineseSimplified for zh-CN and Chinese for zh-TW, yet both
    /// store 2; German gives Unknown.
    /// </summary>
    [Theory]
    [InlineData("zh-CN", 2)]
    [InlineData("zh-TW", 2)]
    [InlineData("ja-JP", 4)]
    [InlineData("fi-FI", 3)]
    [InlineData("de-DE", 1)]
    public void LanguageComesFromSystemLanguage(string kulttuuri, int kieli)
    {
        CultureInfo.CurrentUICulture = new CultureInfo(kulttuuri);
        Splash();
        Assert.Equal(kieli, PlayerPrefs.GetInt("Language"));
    }

    [Fact]
    public void SecondStartKeepsStoredModeAndLanguage()
    {
        Splash();
        PlayerPrefs.SetInt("Language", 3);
        Screen.SetResolution(800, 600, false);
        // Save writes prefs.json, so the changed values outlast Host.Reset and the second splash
        // must keep them rather than take the largest mode again.
        PlayerPrefs.Save();
        Host.Reset();
        Splash();
        Assert.Equal((800, 600, false, 3), (Screen.width, Screen.height, Screen.fullScreen, PlayerPrefs.GetInt("Language")));
    }

    [Fact]
    public void TitleBlinksAndAnyKeyLoadsTutorial()
    {
        GameObject otsikko = null;
        Lataa("TitleScreen", () => {
            otsikko = Go("press_any_key");
            Go<FlashingTitleScreenText>("TitleScreenText").titteli = otsikko;
        });
        Host.Frame();
        Assert.False(otsikko.activeSelf);
        Ruudut(45);
        Assert.True(otsikko.activeSelf);
        Ruudut(45);
        Assert.False(otsikko.activeSelf);
        Paina(KeyCode.A);
        Assert.Equal("TutorialScreen2", SceneManager.GetActiveScene().name);
        Assert.False(Host.quit);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void WithoutTitleAudioPlaysAndActionButtonQuits(bool ohjain)
    {
        FlashingTitleScreenText lopetus = null;
        Lataa("TutorialScreen2", () => lopetus = Go<FlashingTitleScreenText>("Quit", typeof(AudioSource), typeof(QuitApplication)));
        // With no titteli set, a key plays the sound once but does not quit; quitting waits for
        // the action button.
        Paina(KeyCode.A);
        Assert.Equal(1, lopetus.GetComponent<AudioSource>().playCount);
        Assert.False(Host.quit);
        if (ohjain)
        {
            InputManager.ActiveDevice.GetControl(InputControlType.Action1).IsPressed = true;
            Host.Frame();
        }
        else
            Paina(KeyCode.Space);
        Assert.True(Host.quit);
    }

    [Fact]
    public void ClickQuitsOnlyWithCollider()
    {
        GameObject lopetus = null;
        Lataa("TutorialScreen2", () => lopetus = Go("Quit", typeof(AudioSource), typeof(QuitApplication), typeof(FlashingTitleScreenText)));
        Host.Frame();
        // Without a collider the click does nothing, and a PolygonCollider2D added afterwards
        // makes the same click quit.
        Host.Click(lopetus);
        Assert.False(Host.quit);
        lopetus.AddComponent<PolygonCollider2D>();
        Host.Click(lopetus);
        Assert.True(Host.quit);
    }
}
