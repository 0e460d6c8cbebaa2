// The start: plays the engine's part for the game's opening with the stand-in in stubs/. It gives the
// build list and the display's modes, builds each scene's objects as it loads, and runs frames. Each
// line of standard input names a key (a KeyCode name) pressed for one frame; an empty line lets a
// second pass. After each line it prints the scene, the language, the screen mode and what shows.
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    static void Main()
    {
        Host.buildList = new[] { "Splash", "TitleScreen", "TutorialScreen2" };
        Host.displayModes = new[] { new Resolution { width = 800, height = 600 }, new Resolution { width = 1280, height = 720 }, new Resolution { width = 1920, height = 1080 } };
        Host.buildScene = Rakenna;
        SceneManager.LoadScene("Splash");
        Host.Frame();
        Host.Frame();
        Nayta();
        string rivi;
        while (!Host.quit && (rivi = Console.ReadLine()) != null)
        {
            rivi = rivi.Trim();
            if (rivi == "")
            {
                for (int i = 0; i < 60 && !Host.quit; i++)
                    Host.Frame();
            }
            else if (Enum.TryParse(rivi, true, out KeyCode nappi) && Enum.IsDefined(nappi))
            {
                Host.Press(nappi);
                Host.Frame();
                Host.Release(nappi);
                Host.Frame();
            }
            else
            {
                Console.WriteLine("no key " + rivi);
                continue;
            }
            Nayta();
        }
        if (Host.quit)
            Console.WriteLine("the game quit");
    }

    /// <summary>
    /// The objects each scene holds, with the names the scripts look for.
    /// </summary>
    static void Rakenna(string scene)
    {
        if (scene == "Splash")
        {
            new GameObject("Splash", typeof(RawImage), typeof(ObvonoSplashPlay)).GetComponent<ObvonoSplashPlay>().movie = new MovieTexture(2.5f) { name = "splash movie" };
        }
        else if (scene == "TitleScreen")
        {
            new GameObject("KeybindingManager", typeof(KeyBindingManager), typeof(DontDestroy));
            new GameObject("EventSystem", typeof(EventSystem), typeof(StandaloneInputModule));
            GameObject painaNappia = Kuva("press_any_key");
            new GameObject("TitleScreenText", typeof(FlashingTitleScreenText)).GetComponent<FlashingTitleScreenText>().titteli = painaNappia;
            foreach (string nimi in new[] { "SPM", "OPT", "CR", "QT" })
                new GameObject(nimi, typeof(Text), typeof(LevelSelectTextScript));
            GameObject.Find("SPM").tag = "Buttoni";
        }
        else if (scene == "TutorialScreen2")
        {
            Kuva("kontrollitjaohjeet");
            new GameObject("Title", typeof(Text), typeof(TutorialTextScript));
            new GameObject("Quit", typeof(AudioSource), typeof(QuitApplication), typeof(FlashingTitleScreenText));
        }
    }

    static GameObject Kuva(string nimi)
    {
        GameObject kuva = new GameObject(nimi, typeof(SpriteRenderer), typeof(PCGraffamuuttaja));
        kuva.GetComponent<SpriteRenderer>().sprite = new Sprite { name = nimi };
        return kuva;
    }

    static void Nayta()
    {
        Console.WriteLine("scene " + SceneManager.GetActiveScene().name + ", language " + PlayerPrefs.GetInt("Language")
            + ", screen " + Screen.width + " x " + Screen.height + (Screen.fullScreen ? " fullscreen" : " windowed"));
        foreach (RawImage kuva in Resources.FindObjectsOfTypeAll<RawImage>())
            Rivi(kuva, "plays " + (kuva.texture ? kuva.texture.name : "nothing"));
        foreach (SpriteRenderer kuva in Resources.FindObjectsOfTypeAll<SpriteRenderer>())
            Rivi(kuva, "sprite " + (kuva.sprite ? kuva.sprite.name : "none"));
        foreach (Text teksti in Resources.FindObjectsOfTypeAll<Text>())
            Rivi(teksti, "\"" + teksti.text.Replace("\n", "\\n") + "\" in " + (teksti.font ? teksti.font.name : "no font"));
    }

    static void Rivi(Component osa, string mita)
    {
        Console.WriteLine("  " + osa.name + ": " + mita + (osa.gameObject.activeInHierarchy ? "" : " (hidden)"));
    }
}
