/*
 * Checks that label, tutorial and graphic scripts choose text, font, size and sprite from the
 * PlayerPrefs "Language" value, the scene and each object's name, and that the resolution dropdown
 * animates open and shut. Each test writes PlayerPrefs before Lataa, because the scripts read them
 * as the scene starts, and a test may reload scenes under a new language. Tekstit and Kuva build
 * objects whose names the scripts key on, then run a frame before the assertions.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Menu labels, tutorial texts, localised graphics and the resolution dropdown.
/// </summary>
public class TekstiTestit : Peli
{
    /// <summary>
    /// Go&lt;Text&gt; adds a Text to an object that already carries T, so both components share the
    /// name the script looks up.
    /// </summary>
    static Text[] Tekstit<T>(string scene, params string[] nimet) where T : Component
    {
        Text[] t = new Text[nimet.Length];
        Lataa(scene, () => {
            for (int i = 0; i < nimet.Length; i++)
                t[i] = Go<Text>(nimet[i], typeof(T));
        });
        Host.Frame();
        return t;
    }

    [Fact]
    public void MenuLabelsTakeFontAndTextByNameAndLanguage()
    {
        // levelselect 4 shows as "5" on levelnumtext, one more than the stored value, and TheNick
        // shows the stored nimimerkki.
        PlayerPrefs.SetInt("Language", 2);
        PlayerPrefs.SetInt("levelselect", 4);
        PlayerPrefs.SetString("nimimerkki", "Aija");
        Text[] t = Tekstit<LevelSelectTextScript>("Level4", "T1", "levelnumtext", "TheNick", "LevelClearTXT", "KeysHo", "Distance");
        Assert.Same(Resources.Load("Cfont"), t[0].font);
        Assert.Equal(new[] { "人生第一步", "5", "Aija", "第2关", "抓住／拉\n左\n右\n加速\n重新开始关卡\n暂停", " " }, System.Array.ConvertAll(t, x => x.text));
        // KeysHo is also expected to get a line spacing of 1.4 under this language.
        Assert.Equal(1.4f, t[4].lineSpacing);

        // The prefs are not cleared, so only the changed language value drives the second load.
        PlayerPrefs.SetInt("Language", 3);
        t = Tekstit<LevelSelectTextScript>("Level4", "PlayTexti", "ShareTEXT", "LevelClearTXT");
        Assert.Equal(new[] { "Pelaa!    >", "Jaa", "Taso 2" }, System.Array.ConvertAll(t, x => x.text));
    }

    [Fact]
    public void LabelsWithoutLanguageKeepDefaults()
    {
        // With no Language key, T1 keeps the font set on fontti and its placeholder text, and
        // Distance stays empty rather than becoming the single space it gets under language 2.
        Font oma = new Font();
        Text[] t = null;
        Lataa("Menu", () => {
            t = new[] { Go<Text>("T1", typeof(LevelSelectTextScript)), Go<Text>("Distance", typeof(LevelSelectTextScript)) };
            t[0].GetComponent<LevelSelectTextScript>().fontti = oma;
        });
        Host.Frame();
        Assert.Same(oma, t[0].font);
        Assert.Equal(("placeholder", ""), (t[0].text, t[1].text));
    }

    [Fact]
    public void JapaneseResogunUsesEfontAndEnglishPressAnyKeySwapsParentSprite()
    {
        // Under language 4, Resogun gets Efont while QT gets Jfont.
        PlayerPrefs.SetInt("Language", 4);
        Text[] t = Tekstit<LevelSelectTextScript>("Options", "Resogun", "QT");
        Assert.Equal(("Efont", "Jfont"), (t[0].font.name, t[1].font.name));

        PlayerPrefs.SetInt("Language", 1);
        Image tausta = null;
        // PressAnyKey must be a child of the Image, because under language 1 it is expected to
        // empty its own text and set its parent's sprite to pressanybutton1.
        Lataa("TitleScreen", () => {
            tausta = Go<Image>("Tausta");
            Go<Text>("PressAnyKey", typeof(LevelSelectTextScript)).transform.parent = tausta.transform;
        });
        Host.Frame();
        Assert.Equal("pressanybutton1", tausta.sprite.name);
        Assert.Equal("", tausta.transform.GetChild(0).GetComponent<Text>().text);
    }

    [Fact]
    public void TutorialTextsByLanguageSceneAndName()
    {
        PlayerPrefs.SetInt("Language", 1);
        // TT gets the long goal text and a Shadow component, and Title gets "Tutorial" in Efont.
        Text[] t = Tekstit<TutorialTextScript>("Baby1", "TT", "Title");
        Assert.StartsWith("Your goal is to get to the bottle", t[0].text);
        Assert.Equal(("Tutorial", "Efont"), (t[1].text, t[1].font.name));
        Assert.NotNull(t[0].GetComponent<Shadow>());

        PlayerPrefs.SetInt("Language", 3);
        t = Tekstit<TutorialTextScript>("Olohuone1", "TT1", "PressButtonText");
        Assert.Equal((30, 44), (t[0].fontSize, t[1].fontSize));

        // With no Language key the tutorial text stays empty and no font is set.
        PlayerPrefs.DeleteAll();
        t = Tekstit<TutorialTextScript>("Olohuone1", "TT1");
        Assert.Equal(("", null), (t[0].text, t[0].font));
    }

    static GameObject Kuva(string nimi)
    {
        // The sprite is named after the object, so a changed sprite name shows that
        // PCGraffamuuttaja replaced it.
        GameObject g = Go(nimi, typeof(SpriteRenderer), typeof(PCGraffamuuttaja));
        g.GetComponent<SpriteRenderer>().sprite = new Sprite { name = nimi };
        return g;
    }

    [Fact]
    public void GraphicsFollowLanguage()
    {
        PlayerPrefs.SetInt("Language", 3);
        GameObject bg = null, ohjeet = null;
        Image kehys = null;
        Text esc = null;
        // Under language 3 the frame Image is expected to be disabled while its disabled EscTexti
        // child is enabled and given the escape text.
        Lataa("Menu", () => {
            bg = Kuva("BG");
            ohjeet = Kuva("kontrollitjaohjeet");
            kehys = Go<Image>("Kehys");
            esc = Go<Text>("EscTexti", typeof(PCGraffamuuttaja));
            esc.enabled = false;
            esc.transform.parent = kehys.transform;
        });
        Host.Frame();
        Assert.Equal("KeysFI", bg.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("start_keysFI", ohjeet.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal((false, true, "Paina esc/start mennäksesi päävalikkoon"), (kehys.enabled, esc.enabled, esc.text));

        PlayerPrefs.SetInt("Language", 4);
        Lataa("Menu", () => bg = Kuva("press_any_key"));
        Host.Frame();
        Assert.Equal("press_any_keyJP", bg.GetComponent<SpriteRenderer>().sprite.name);

        // With no Language key the sprite is kept, and its name stays "BG".
        PlayerPrefs.DeleteAll();
        Lataa("Menu", () => bg = Kuva("BG"));
        Host.Frame();
        Assert.Equal("BG", bg.GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void DropdownOpensAndClosesWithButtonsInteractableOnlyWhileOpen()
    {
        // The container starts at x scale 0. OpenDropdown toggles it, and ten frames bring the
        // scale to within 0.01 of its target.
        Dropdown d = null;
        Button[] napit = new Button[5];
        Lataa("Options", () => {
            d = Go<Dropdown>("Resoluutiot");
            d.container = Go<RectTransform>("Lista");
            for (int i = 0; i < 5; i++)
                napit[i] = Go<Button>("Nappi" + i);
            d.FullScreenButton = napit[0];
            d.FullHDButton = napit[1];
            d.AlmostFullHDButton = napit[2];
            d.LowQualButton = napit[3];
            d.LowestQualButton = napit[4];
        });
        Host.Frame();
        Assert.Equal(0f, d.container.localScale.x);
        d.OpenDropdown();
        Ruudut(10);
        Assert.InRange(d.container.localScale.x, 0.99f, 1f);
        Assert.All(napit, n => Assert.True(n.interactable));

        // The buttons stay interactable right after the close call and are switched off only as
        // the scale shrinks back toward 0.
        d.OpenDropdown();
        Assert.True(napit[0].interactable);
        Ruudut(10);
        Assert.InRange(d.container.localScale.x, 0f, 0.01f);
        Assert.All(napit, n => Assert.False(n.interactable));
    }
}
