/*
 * Picks localized art once at start, based on this GameObject's name and the saved Language
 * preference. For each recognized name, Language values 2, 3 and 4 select a sprite loaded from a
 * Resources path. That sprite goes to a SpriteRenderer, or to a UI Image for PauseAni. Any other
 * value, including 0 when the key was never saved, leaves the scene's own sprite in place. For
 * EscTexti it instead swaps the parent's Image for this object's Text with a translated line.
 */
using UnityEngine;
using UnityEngine.UI;

public class PCGraffamuuttaja : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // Names are exact, case-sensitive matches, and an object with none of these names is left
        // untouched.
        if (gameObject.name == "kontrollitjaohjeet")
        {
            // The preference is read again in each branch; it does not change during Start, so
            // each chain picks at most one sprite.
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                // Resources.Load returns null when no asset exists at the path, and the as cast
                // also yields null for a non-sprite asset, which would leave the renderer with no
                // sprite.
                gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("Sprites/start_keysCN", typeof(Sprite)) as Sprite;
            }
            else if (PlayerPrefs.GetInt("Language") == 3)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("Sprites/start_keysFI", typeof(Sprite)) as Sprite;
            }
            else if (PlayerPrefs.GetInt("Language") == 4)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("Sprites/start_keysJP", typeof(Sprite)) as Sprite;
            }
        }
        if (gameObject.name == "press_any_key")
        {
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("Sprites/Effects/press_any_keyCH", typeof(Sprite)) as Sprite;
            }
            else if (PlayerPrefs.GetInt("Language") == 3)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("Sprites/Effects/press_any_keyFI", typeof(Sprite)) as Sprite;
            }
            // This is a separate if rather than an else-if, but the three values exclude one
            // another, so the outcome matches the chains used for the other names.
            if (PlayerPrefs.GetInt("Language") == 4)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("Sprites/Effects/press_any_keyJP", typeof(Sprite)) as Sprite;
            }
        }
        if (gameObject.name == "lopputekstit_testi")
        {
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("Sprites/Stages/credits_chi", typeof(Sprite)) as Sprite;
            }
            else if (PlayerPrefs.GetInt("Language") == 3)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("Sprites/Stages/credits_fin", typeof(Sprite)) as Sprite;
            }
            else if (PlayerPrefs.GetInt("Language") == 4)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("Sprites/Stages/credits_jpn", typeof(Sprite)) as Sprite;
            }
        }
        if (gameObject.name == "PauseAni")
        {
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                // The same start_keys sprites used for kontrollitjaohjeet are assigned here to an
                // Image component instead of a SpriteRenderer.
                gameObject.GetComponent<Image>().sprite = Resources.Load("Sprites/start_keysCN", typeof(Sprite)) as Sprite;
            }
            else if (PlayerPrefs.GetInt("Language") == 3)
            {
                gameObject.GetComponent<Image>().sprite = Resources.Load("Sprites/start_keysFI", typeof(Sprite)) as Sprite;
            }
            else if (PlayerPrefs.GetInt("Language") == 4)
            {
                gameObject.GetComponent<Image>().sprite = Resources.Load("Sprites/start_keysJP", typeof(Sprite)) as Sprite;
            }
        }
        if (gameObject.name == "BG")
        {
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("Sprites/KeysCH", typeof(Sprite)) as Sprite;
            }
            else if (PlayerPrefs.GetInt("Language") == 3)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("Sprites/KeysFI", typeof(Sprite)) as Sprite;
            }
            else if (PlayerPrefs.GetInt("Language") == 4)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("Sprites/KeysJP", typeof(Sprite)) as Sprite;
            }
        }
        if (gameObject.name == "BGea")
        {
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("Sprites/ControlCH", typeof(Sprite)) as Sprite;
            }
            else if (PlayerPrefs.GetInt("Language") == 3)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("Sprites/ControlFI", typeof(Sprite)) as Sprite;
            }
            else if (PlayerPrefs.GetInt("Language") == 4)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("Sprites/ControlJP", typeof(Sprite)) as Sprite;
            }
        }
        if (gameObject.name == "EscTexti")
        {
            // Value 1 leaves the parent's Image visible and the Text as it was set in the scene.
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                // Resting
            }
            else if (PlayerPrefs.GetInt("Language") == 2)
            {
                // Needs a parent with an Image component; the text replaces that image rather than
                // drawing over it, and the Text must exist on this object.
                transform.parent.gameObject.GetComponent<Image>().enabled = false;
                gameObject.GetComponent<Text>().enabled = true;
                gameObject.GetComponent<Text>().text = "按esc/start按钮返回主菜单";
            }
            else if (PlayerPrefs.GetInt("Language") == 3)
            {
                transform.parent.gameObject.GetComponent<Image>().enabled = false;
                gameObject.GetComponent<Text>().enabled = true;
                gameObject.GetComponent<Text>().text = "Paina esc/start mennäksesi päävalikkoon";
            }
            else if (PlayerPrefs.GetInt("Language") == 4)
            {
                transform.parent.gameObject.GetComponent<Image>().enabled = false;
                gameObject.GetComponent<Text>().enabled = true;
                gameObject.GetComponent<Text>().text = "Esc/Startを押してメインメニューに進みます";
            }
        }
    }
}
