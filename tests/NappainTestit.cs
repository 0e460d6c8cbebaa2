/*
 * Checks key rebinding in the options scene, the static key lookups of KeyBindingManager, the
 * Listener's reaction to a rebound key, the switch between mouse, keyboard and gamepad modes, and
 * objects kept across a scene load. Sidonta builds one binding button and Valikko a menu with an
 * event system and a selectable button. The tests then step the host and assert on colors, labels,
 * PlayerPrefs and the cursor.
 */
using InControl;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Key rebinding, rebound keys in play, input modes and objects kept across loads.
/// </summary>
public class NappainTestit : Peli
{
    /// <summary>
    /// A binding as the options scene holds it: a button with an Image and its "Key Label" child.
    /// </summary>
    static KeyBinding Sidonta(string nimi, keyType tyyppi, KeyCode oletus)
    {
        GameObject nappi = Go(nimi, typeof(Image), typeof(Button));
        Text label = Go<Text>("Key Label");
        label.transform.parent = nappi.transform;
        KeyBinding kb = nappi.AddComponent<KeyBinding>();
        kb.keyName = tyyppi;
        kb.thisKey = oletus;
        kb.button = nappi;
        kb.keyDisplay = label;
        // Red, unlike the Image's default white, so a listening binding shows in its button color.
        kb.toggleColor = new Color(1, 0, 0);
        return kb;
    }

    [Fact]
    public void ClickListensAndNextKeyBecomesBinding()
    {
        KeyBinding vasen = null, oikea = null;
        Lataa("Options", () => {
            Go("KeybindingManager", typeof(KeyBindingManager));
            vasen = Sidonta("Vasen", keyType.left, KeyCode.LeftArrow);
            oikea = Sidonta("Oikee", keyType.right, KeyCode.RightArrow);
        });
        Host.Frame();
        // Clicking right and then left leaves only left listening: its Image takes the toggle
        // color and right's is white again.
        Host.Click(oikea.gameObject);
        Host.Click(vasen.gameObject);
        Assert.Equal(vasen.toggleColor, vasen.GetComponent<Image>().color);
        Assert.Equal(Color.white, oikea.GetComponent<Image>().color);

        // One key ends listening. Left becomes A, stored under the key type's name; its label
        // shows A and its color is white. Right keeps its arrow, and the later B changes nothing.
        Paina(KeyCode.A);
        Assert.Equal(KeyCode.A, KeyBindingManager.GetKeyCode(keyType.left));
        Assert.Equal((int)KeyCode.A, PlayerPrefs.GetInt("left"));
        Assert.Equal("A", vasen.keyDisplay.text);
        Assert.Equal(Color.white, vasen.GetComponent<Image>().color);
        Assert.Equal(KeyCode.RightArrow, KeyBindingManager.GetKeyCode(keyType.right));
        Paina(KeyCode.B);
        Assert.Equal(KeyCode.A, KeyBindingManager.GetKeyCode(keyType.left));
    }

    [Fact]
    public void StoredBindingLoadsAndDefaultButtonsRestoresAllSix()
    {
        keyType[] tyypit = { keyType.left, keyType.right, keyType.up, keyType.down, keyType.reset, keyType.pause };
        KeyCode[] oletukset = { KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.Return, KeyCode.Escape };
        // Each stored code is A plus the index, so pause, the sixth, is A + 5, which the test
        // expects as F. The stored codes win over the W each binding is built with.
        for (int i = 0; i < 6; i++)
            PlayerPrefs.SetInt(tyypit[i].ToString(), (int)KeyCode.A + i);
        KeyBinding[] s = new KeyBinding[6];
        Lataa("Options", () => {
            Go("KeybindingManager", typeof(KeyBindingManager));
            for (int i = 0; i < 6; i++)
                s[i] = Sidonta("B" + i, tyypit[i], KeyCode.W);
        });
        Assert.Equal(KeyCode.A, s[0].thisKey);
        Assert.Equal(KeyCode.F, KeyBindingManager.GetKeyCode(keyType.pause));

        // All six button fields are set on one binding, paired with tyypit and oletukset index by
        // index.
        s[0].vasennappi = s[0].gameObject;
        s[0].oikeanappi = s[1].gameObject;
        s[0].vetonappi = s[2].gameObject;
        s[0].spiidinappi = s[3].gameObject;
        s[0].resettinappi = s[4].gameObject;
        s[0].pausenappura = s[5].gameObject;
        s[0].DefaultButtons();
        // The prefs are read after Host.Reset, so the defaults must outlast it.
        Host.Reset();
        for (int i = 0; i < 6; i++)
            Assert.Equal((int)oletukset[i], PlayerPrefs.GetInt(tyypit[i].ToString()));
    }

    [Fact]
    public void ManagerKeepsFirstOfDuplicateAndNoneForUnbound()
    {
        Lataa("Options", () => {
            Go("KeybindingManager", typeof(KeyBindingManager));
            // Both up bindings are disabled, yet the manager answers with the first one's W. Pause
            // has no binding and gives KeyCode.None and no key-down.
            Sidonta("Eka", keyType.up, KeyCode.W).enabled = false;
            Sidonta("Toka", keyType.up, KeyCode.S).enabled = false;
        });
        Assert.Equal(KeyCode.W, KeyBindingManager.GetKeyCode(keyType.up));
        Assert.Equal(KeyCode.None, KeyBindingManager.GetKeyCode(keyType.pause));
        Assert.False(KeyBindingManager.GetKeyDown(keyType.pause));
    }

    [Fact]
    public void LabelsShowArrowGlyphsAndFinnishNames()
    {
        // 3 is the value a Finnish system stores, so labels take Finnish names.
        PlayerPrefs.SetInt("Language", 3);
        KeyBinding vasen = null, hyppy = null, enter = null;
        Lataa("Options", () => {
            Go("KeybindingManager", typeof(KeyBindingManager));
            vasen = Sidonta("Vasen", keyType.left, KeyCode.LeftArrow);
            hyppy = Sidonta("Veto", keyType.up, KeyCode.Space);
            enter = Sidonta("Resetti", keyType.reset, KeyCode.Return);
        });
        Host.Frame();
        // An arrow key shows a glyph at size 19 in the font loaded as Cfont; the stub's
        // Resources.Load names a font after its file.
        Assert.Equal(("\u2190", 19, "Cfont"), (vasen.keyDisplay.text, vasen.keyDisplay.fontSize, vasen.keyDisplay.font.name));
        Assert.Equal("Välilyönti", hyppy.keyDisplay.text);
        Assert.Equal("Enter", enter.keyDisplay.text);
        // A second frame leaves the size at 19, so redrawing the label does not change it again.
        Host.Frame();
        Assert.Equal(19, vasen.keyDisplay.fontSize);
    }

    [Fact]
    public void ListenerTogglesBoxForReboundKey()
    {
        Listener l = null;
        Lataa("Level0", () => {
            Go("KeybindingManager", typeof(KeyBindingManager));
            Sidonta("Veto", keyType.up, KeyCode.W);
            l = Go<Listener>("Listener");
            l.box1 = Go("1");
            l.box2 = Go("2");
            l.box3 = Go("3");
            l.box4 = Go("4");
        });
        Host.Frame();
        // The default up arrow switches box1 on. W, the key bound to up, switches it off and the
        // other three boxes on.
        Paina(KeyCode.UpArrow);
        Assert.True(l.box1.activeSelf);
        Paina(KeyCode.W);
        Assert.False(l.box1.activeSelf);
        Assert.True(l.box2.activeSelf && l.box3.activeSelf && l.box4.activeSelf);
        // GetKey holds while W stays down across a frame, and GetKeyUp is checked right after
        // Release with no frame between.
        Host.Press(KeyCode.W);
        Host.Frame();
        Assert.True(KeyBindingManager.GetKey(keyType.up));
        Host.Release(KeyCode.W);
        Assert.True(KeyBindingManager.GetKeyUp(keyType.up));
    }

    static (KeyBindingManager, StandaloneInputModule, GameObject) Valikko()
    {
        KeyBindingManager m = null;
        StandaloneInputModule moduuli = null;
        GameObject nappi = null;
        Lataa("Menu", () => {
            m = Go<KeyBindingManager>("KeybindingManager", typeof(DontDestroy));
            moduuli = Go<StandaloneInputModule>("EventSystem", typeof(EventSystem));
            nappi = Go("SPM");
            // The only object tagged Buttoni; the tests expect it to be selected in keyboard and
            // gamepad modes.
            nappi.tag = "Buttoni";
        });
        Host.Frame();
        return (m, moduuli, nappi);
    }

    [Fact]
    public void KeyboardGamepadAndMouseSwitchInputMode()
    {
        (KeyBindingManager m, StandaloneInputModule moduuli, GameObject nappi) = Valikko();
        Assert.False(Cursor.visible);

        // MouseOn reads 2 after a key, 1 after the mouse and 3 after the stick. The cursor hides
        // outside mouse mode, and the input module is off in gamepad mode.
        Paina(KeyCode.UpArrow);
        Assert.Equal((2, false, CursorLockMode.Locked), (m.MouseOn, Cursor.visible, Cursor.lockState));
        Assert.Same(nappi, EventSystem.current.currentSelectedGameObject);

        Host.MoveMouse(3, 0);
        Host.Frame();
        Assert.Equal((1, true, CursorLockMode.None), (m.MouseOn, Cursor.visible, Cursor.lockState));
        Assert.Null(EventSystem.current.currentSelectedGameObject);

        InputManager.ActiveDevice.GetControl(InputControlType.LeftStickLeft).IsPressed = true;
        Host.Frame();
        Assert.Equal((3, false), (m.MouseOn, moduuli.enabled));
        Assert.Same(nappi, EventSystem.current.currentSelectedGameObject);
        Assert.False(Cursor.visible);
    }

    [Fact]
    public void SceneLoadWithGamepadLocksCursorAndSelects()
    {
        (KeyBindingManager m, StandaloneInputModule _, GameObject _) = Valikko();
        // The menu's manager lives on into Level0 through DontDestroy, so the mode set here and
        // the joystick list shape how the new scene starts.
        m.ToggleKeyMode();
        Host.joysticks = new[] { "Pad" };
        StandaloneInputModule moduuli = null;
        GameObject nappi = null;
        Lataa("Level0", () => {
            moduuli = Go<StandaloneInputModule>("EventSystem", typeof(EventSystem));
            nappi = Go("Jatka");
            nappi.tag = "Buttoni";
        });
        Assert.True(moduuli.enabled);
        Assert.Same(nappi, EventSystem.current.currentSelectedGameObject);
        Assert.Equal((false, CursorLockMode.Locked), (Cursor.visible, Cursor.lockState));

        // In mouse mode MagicalHack switches the input module off while the joystick list holds
        // Pad, and back on once the list changes.
        m.MouseOn = 1;
        m.MagicalHack();
        Assert.False(moduuli.enabled);
        Host.joysticks = new[] { "" };
        m.MagicalHack();
        Assert.True(moduuli.enabled);
    }

    [Fact]
    public void KeptObjectsSurviveSceneLoad()
    {
        GameObject a = null, b = null, lapsi = null, muu = null;
        Lataa("Menu", () => {
            a = Go("Pysyva", typeof(DontDestroy));
            b = Go("Musiikki", typeof(DontDestroyThisPlease));
            lapsi = Go("Lapsi");
            lapsi.transform.parent = b.transform;
            muu = Go("Tausta");
        });
        Lataa("Level0", () => { });
        // The child of a kept object survives with it and Find still reaches it. The plain object
        // is destroyed, so it tests false as Unity objects do.
        Assert.True(a && b && lapsi);
        Assert.False(muu);
        Assert.Same(lapsi, GameObject.Find("Lapsi"));
    }
}
