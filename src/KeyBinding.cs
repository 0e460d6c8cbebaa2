/*
 * One rebindable key button in a controls menu. A click arms it, which tints the button and raises
 * the static keyRemap event so every other enabled binding disarms. The next key event that OnGUI
 * sees becomes thisKey; it is written to KeyBindingManager's dictionary and to PlayerPrefs under
 * keyName, and the label is refreshed. OnEnable loads the saved key or seeds the default, and
 * LateUpdate rewrites the label into arrow glyphs or Finnish names.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]

public class KeyBinding : MonoBehaviour {

    /// <summary>
    /// Six binding objects that DefaultButtons resets; each must carry a KeyBinding component.
    /// </summary>
    public GameObject vasennappi;
    public GameObject oikeanappi;
    public GameObject vetonappi;
    public GameObject spiidinappi;
    public GameObject resettinappi;
    public GameObject pausenappura;


    /// <summary>
    /// Static, so one event is shared by all instances; it is raised whenever any binding is armed.
    /// </summary>
    public delegate void remap(KeyBinding key);
    public static event remap keyRemap;

    /// <summary>
    /// Inspector default, used only when PlayerPrefs holds no saved key for keyName.
    /// </summary>
    public KeyCode thisKey = KeyCode.W;
    /// <summary>
    /// Its ToString is also the PlayerPrefs key under which the code is saved.
    /// </summary>
    public keyType keyName;

    public Text keyDisplay;
    public GameObject button;
    public Color toggleColor = new Color();

    private Image buttonImage;
    private Color originalColor;
    /// <summary>
    /// Label font size at Awake; SaveKeyCode restores it, and LateUpdate enlarges arrow glyphs from
    /// it.
    /// </summary>
    private int originalSize;
    /// <summary>
    /// True while armed and waiting for the next key event in OnGUI.
    /// </summary>
    private bool reassignKey;
    private Event curEvent;


    private void OnGUI()
    {
        // OnGUI can run several times per frame. A key event with a real code is taken while
        // armed, and disarming first stops later events from overwriting it; then the code goes to
        // the manager's dictionary and to PlayerPrefs.
        curEvent = Event.current;

        if(curEvent.isKey && curEvent.keyCode != KeyCode.None && reassignKey == true)
        {
            thisKey = curEvent.keyCode;
            ChangeKeyCode(false);
            UpdateKeyCode();
            SaveKeyCode();
        }
    }


    private void Awake()
    {
     
        if(button.GetComponent<Image>())
        {
            buttonImage = button.GetComponent<Image>();
            // Kept so that disarming can return the button to its inspector color.
            originalColor = buttonImage.color;
        }
        originalSize = keyDisplay.fontSize;

        // Each click arms this binding.
        button.GetComponent<Button>().onClick.AddListener(() => { ChangeKeyCode(true); });
      
    }

    void OnEnable()
    {
        // Only enabled bindings hear keyRemap; OnDisable removes the handler.
        keyRemap += PreventDoubleAssign;


        // A missing PlayerPrefs entry reads as 0, which is KeyCode.None. So the first run seeds
        // the manager and PlayerPrefs with the inspector default; otherwise the saved key replaces
        // it.
        KeyCode savedKey = (KeyCode)PlayerPrefs.GetInt(keyName.ToString());
        if (savedKey == KeyCode.None)
        {
            Debug.Log(thisKey.ToString());

            keyDisplay.text = thisKey.ToString();
            UpdateKeyCode();
            SaveKeyCode();

        }
        else
        {
            thisKey = savedKey;
            keyDisplay.text = thisKey.ToString();
            UpdateKeyCode();

        }
    }
        void OnDisable()
        {
            keyRemap -= PreventDoubleAssign;
        }


    /// <summary>
    /// true arms the binding: it colors the button and raises keyRemap so every other enabled
    /// binding disarms. false disarms it and restores the color.
    /// </summary>
    public void ChangeKeyCode(bool toggle)
    {
        
        reassignKey = toggle;
        if(toggle)
        {
            buttonImage.color = toggleColor;
            if (keyRemap != null)
            {
                keyRemap(this);
            }
        }
        else
        {
            buttonImage.color = originalColor;
        }
        
    }

    public void SaveKeyCode()
    {
        // Writes the raw enum name, e.g. "LeftArrow"; LateUpdate later swaps it for a glyph.
        keyDisplay.text = thisKey.ToString();
        keyDisplay.fontSize = originalSize;
        PlayerPrefs.SetInt(keyName.ToString(), (int)thisKey);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Handler for keyRemap that skips the binding which raised it, so at most one enabled binding
    /// is armed at a time.
    /// </summary>
    private void PreventDoubleAssign(KeyBinding kb)
    {
        if(kb !=this)
        {
            reassignKey = false;
            buttonImage.color = originalColor;
        }

    }

    private void UpdateKeyCode()
    {
        // Pushes the key into the shared dictionary that KeyBindingManager.GetKey and the related
        // calls read.
        KeyBindingManager.singleton.UpdateDictionary(keyName, thisKey);
    }

    /// <summary>
    /// Restores the six bindings to the arrows, Return and Escape, writing each one to
    /// PlayerPrefs, to the manager's dictionary and to its label.
    /// </summary>
    public void DefaultButtons()
    {

        vasennappi.GetComponent<KeyBinding>().thisKey = KeyCode.LeftArrow;
        PlayerPrefs.SetInt(vasennappi.GetComponent<KeyBinding>().keyName.ToString(), (int)vasennappi.GetComponent<KeyBinding>().thisKey);
        KeyBindingManager.singleton.UpdateDictionary(vasennappi.GetComponent<KeyBinding>().keyName, KeyCode.LeftArrow);

        oikeanappi.GetComponent<KeyBinding>().thisKey = KeyCode.RightArrow;
        PlayerPrefs.SetInt(oikeanappi.GetComponent<KeyBinding>().keyName.ToString(), (int)oikeanappi.GetComponent<KeyBinding>().thisKey);
        KeyBindingManager.singleton.UpdateDictionary(oikeanappi.GetComponent<KeyBinding>().keyName, KeyCode.RightArrow);


        vetonappi.GetComponent<KeyBinding>().thisKey = KeyCode.UpArrow;
        PlayerPrefs.SetInt(vetonappi.GetComponent<KeyBinding>().keyName.ToString(), (int)vetonappi.GetComponent<KeyBinding>().thisKey);
        KeyBindingManager.singleton.UpdateDictionary(vetonappi.GetComponent<KeyBinding>().keyName, KeyCode.UpArrow);

        spiidinappi.GetComponent<KeyBinding>().thisKey = KeyCode.DownArrow;
        PlayerPrefs.SetInt(spiidinappi.GetComponent<KeyBinding>().keyName.ToString(), (int)spiidinappi.GetComponent<KeyBinding>().thisKey);
        KeyBindingManager.singleton.UpdateDictionary(spiidinappi.GetComponent<KeyBinding>().keyName, KeyCode.DownArrow);

        resettinappi.GetComponent<KeyBinding>().thisKey = KeyCode.Return;
        PlayerPrefs.SetInt(resettinappi.GetComponent<KeyBinding>().keyName.ToString(), (int)resettinappi.GetComponent<KeyBinding>().thisKey);
        KeyBindingManager.singleton.UpdateDictionary(resettinappi.GetComponent<KeyBinding>().keyName, KeyCode.Return);

        pausenappura.GetComponent<KeyBinding>().thisKey = KeyCode.Escape;
        PlayerPrefs.SetInt(pausenappura.GetComponent<KeyBinding>().keyName.ToString(), (int)pausenappura.GetComponent<KeyBinding>().thisKey);
        KeyBindingManager.singleton.UpdateDictionary(pausenappura.GetComponent<KeyBinding>().keyName, KeyCode.Escape);

        // Resets each label to the raw key name and base size, so LateUpdate draws arrows as
        // glyphs again.
        vasennappi.GetComponent<KeyBinding>().SaveKeyCode();
        oikeanappi.GetComponent<KeyBinding>().SaveKeyCode();
        vetonappi.GetComponent<KeyBinding>().SaveKeyCode();
        spiidinappi.GetComponent<KeyBinding>().SaveKeyCode();
        resettinappi.GetComponent<KeyBinding>().SaveKeyCode();
        pausenappura.GetComponent<KeyBinding>().SaveKeyCode();

        PlayerPrefs.Save();

    }

    /// <summary>
    /// Runs every frame on the label text. Once an arrow name is replaced by its glyph, no
    /// comparison matches again, so the size increase happens only once per label change, and it
    /// counts from the label's size at Awake, to which SaveKeyCode sets it back.
    /// </summary>
    public void LateUpdate()
    {

        if (transform.GetChild(0).name == "Key Label")// Textual name changes to arrow chars in menu, Space and Return get localized names
        {
            // E.g. a label that was 20 at Awake shows arrow glyphs at 25.
            int arrowSize = originalSize + 5;

            if (transform.GetChild(0).gameObject.GetComponent<Text>().text == "LeftArrow")
            {
                transform.GetChild(0).gameObject.GetComponent<Text>().fontSize = arrowSize;
                transform.GetChild(0).gameObject.GetComponent<Text>().text = "\u2190";
                // The font is loaded by name from Resources each time a glyph is set.
                transform.GetChild(0).gameObject.GetComponent<Text>().font = Resources.Load("Cfont") as Font;
            }
            else if (transform.GetChild(0).gameObject.GetComponent<Text>().text == "RightArrow")
            {
                transform.GetChild(0).gameObject.GetComponent<Text>().fontSize = arrowSize;
                transform.GetChild(0).gameObject.GetComponent<Text>().text = "\u2192";
                transform.GetChild(0).gameObject.GetComponent<Text>().font = Resources.Load("Cfont") as Font;
            }
            else if (transform.GetChild(0).gameObject.GetComponent<Text>().text == "UpArrow")
            {
                transform.GetChild(0).gameObject.GetComponent<Text>().fontSize = arrowSize;
                transform.GetChild(0).gameObject.GetComponent<Text>().text = "\u2191";
                transform.GetChild(0).gameObject.GetComponent<Text>().font = Resources.Load("Cfont") as Font;
            }
            else if (transform.GetChild(0).gameObject.GetComponent<Text>().text == "DownArrow")
            {
                transform.GetChild(0).gameObject.GetComponent<Text>().fontSize = arrowSize;
                transform.GetChild(0).gameObject.GetComponent<Text>().text = "\u2193";
                transform.GetChild(0).gameObject.GetComponent<Text>().font = Resources.Load("Cfont") as Font;
            }
            else if (transform.GetChild(0).gameObject.GetComponent<Text>().text == "Space" && PlayerPrefs.GetInt("Language") == 3) // If Finnish
            {
                transform.GetChild(0).gameObject.GetComponent<Text>().text = "Välilyönti";
            }
            else if (transform.GetChild(0).gameObject.GetComponent<Text>().text == "Return" && PlayerPrefs.GetInt("Language") == 3) // If Finnish
            {
                transform.GetChild(0).gameObject.GetComponent<Text>().text = "Enter";
            }
        }
    }
}
