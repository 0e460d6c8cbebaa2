/*
 * Holds the one keyType-to-KeyCode dictionary that KeyBinding menu entries write, and that the
 * static GetKey, GetKeyDown, GetKeyUp and GetKeyCode read through the singleton property. It also
 * tracks the menu input mode in MouseOn and switches cursor visibility and lock, the
 * StandaloneInputModule and the selected object tagged Buttoni to match. Update changes the mode
 * from the input seen each frame. OnLevelWasLoaded and MagicalHack apply it again after a scene
 * load, depending on whether a joystick is connected.
 */
using UnityEngine;
using System.Collections.Generic;

using UnityEngine.EventSystems;
using InControl;
using UnityEngine.SceneManagement;
public class KeyBindingManager : MonoBehaviour
{

    /// <summary>
    /// 0 until a mode is picked; ToggleMouseMode sets 1, ToggleKeyMode sets 2, and gamepad input in
    /// Update sets 3.
    /// </summary>
    public int MouseOn;
    /// <summary>
    /// Filled once in OnEnable, then changed only through UpdateDictionary.
    /// </summary>
    public Dictionary<keyType, KeyCode> keyDict = new Dictionary<keyType, KeyCode>(); //Singleton pattern, the class keeps track of all the static dictionary variables
    /// <summary>
    /// Cache behind the singleton property.
    /// </summary>
    private static KeyBindingManager _singleton;


    private void ToggleMouseMode()
    {
        MouseOn = 1;

        Cursor.visible = true;
        Cursor.lockState = CursorLockMode.None;
        EventSystem.current.GetComponent<StandaloneInputModule>().enabled = true;

    }
    public void ToggleKeyMode()
    {
        MouseOn = 2;
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;
        // Selects the object tagged Buttoni so that keyboard navigation has a starting point.
        EventSystem.current.SetSelectedGameObject(GameObject.FindGameObjectWithTag("Buttoni"));
        EventSystem.current.GetComponent<StandaloneInputModule>().enabled = true;
        
    }
    /// <summary>
    /// Unity calls this after a scene loads, so the new scene's EventSystem gets the current mode
    /// applied.
    /// </summary>
    void OnLevelWasLoaded()
    {
        if (GameObject.Find("EventSystem"))                                                 // Avoiding if EventSystem can't be found
        {
            // Only the first joystick name is checked; an empty first entry counts as no
            // controller.
            if (Input.GetJoystickNames().Length > 0 && Input.GetJoystickNames()[0] != string.Empty)
            {
                Cursor.visible = false;
                Cursor.lockState = CursorLockMode.Locked;
                // With a controller, the module is turned off unless the mode is keyboard (2).
                if (MouseOn != 2)
                {
                    EventSystem.current.GetComponent<StandaloneInputModule>().enabled = false;
                }

                EventSystem.current.SetSelectedGameObject(GameObject.FindGameObjectWithTag("Buttoni"));



            }
            else
            {
                EventSystem.current.GetComponent<StandaloneInputModule>().enabled = true;

                // Without a controller, keyboard mode keeps the cursor hidden and a button
                // selected; other modes leave the cursor as it is.
                if (MouseOn == 2)
                {
                    EventSystem.current.SetSelectedGameObject(GameObject.FindGameObjectWithTag("Buttoni"));
                    Cursor.visible = false;
                    Cursor.lockState = CursorLockMode.Locked;

                }
            }
        }
    }
/// <summary>
/// Same steps as OnLevelWasLoaded but without the EventSystem lookup, so callers need
/// EventSystem.current set.
/// </summary>
public void MagicalHack()
{
        if (Input.GetJoystickNames().Length > 0 && Input.GetJoystickNames()[0] != string.Empty)
        {
            Cursor.visible = false;
            Cursor.lockState = CursorLockMode.Locked;
            if (MouseOn != 2)
            {
                EventSystem.current.GetComponent<StandaloneInputModule>().enabled = false;
            }

            EventSystem.current.SetSelectedGameObject(GameObject.FindGameObjectWithTag("Buttoni"));



        }
        else
        {
            EventSystem.current.GetComponent<StandaloneInputModule>().enabled = true;

            if (MouseOn == 2)
            {
                EventSystem.current.SetSelectedGameObject(GameObject.FindGameObjectWithTag("Buttoni"));
                Cursor.visible = false;
                Cursor.lockState = CursorLockMode.Locked;

            }
        }
}
/// <summary>
/// The checks run keyboard, then gamepad, then mouse each frame, so the last match wins. Moving the
/// mouse while pressing Vertical ends the frame with MouseOn 1 and nothing selected.
/// </summary>
void Update()
    {
        if (GameObject.Find("EventSystem"))                                                 // Avoiding if EventSystem can't be found
        {

            if (Input.GetButtonDown("Horizontal_P4") || Input.GetButtonDown("Vertical") || Input.GetButtonDown("Submit"))
            {

                if (MouseOn != 2)
                {
                    ToggleKeyMode();

                }
                Cursor.visible = false;
                Cursor.lockState = CursorLockMode.Locked;

            }
            if ((InputManager.ActiveDevice.GetControl(InputControlType.LeftStickLeft)) || (InputManager.ActiveDevice.GetControl(InputControlType.LeftStickDown)) ||
                    (InputManager.ActiveDevice.GetControl(InputControlType.LeftStickRight)) || (InputManager.ActiveDevice.GetControl(InputControlType.LeftStickUp)) || InputManager.ActiveDevice.GetControl(InputControlType.Action2).IsPressed || InputManager.ActiveDevice.GetControl(InputControlType.Action1).IsPressed ||
                    (InputManager.ActiveDevice.GetControl(InputControlType.DPadDown).IsPressed) || (InputManager.ActiveDevice.GetControl(InputControlType.DPadUp).IsPressed) || (InputManager.ActiveDevice.GetControl(InputControlType.DPadLeft).IsPressed) || (InputManager.ActiveDevice.GetControl(InputControlType.DPadRight).IsPressed))
            {
                // Applied only on entering mode 3, so holding a stick does not reselect Buttoni
                // every frame.
                if (MouseOn != 3)
                {
                    MouseOn = 3;
                    EventSystem.current.GetComponent<StandaloneInputModule>().enabled = false;
                    EventSystem.current.SetSelectedGameObject(GameObject.FindGameObjectWithTag("Buttoni"));
                    Cursor.visible = false;
                    Cursor.lockState = CursorLockMode.Locked;

                }

            }

            // Any mouse movement switches to mouse mode, even from gamepad mode, and clears the UI
            // selection.
            if (Input.GetAxis("mouse x") != 0 || Input.GetAxis("mouse y") != 0)
            {
                ToggleMouseMode();

                EventSystem.current.SetSelectedGameObject(null);
            }
        }
    }


    /// <summary>
    /// Finds an instance on first use, and again after that instance is destroyed, since Unity's ==
    /// treats a destroyed object as null. An instance must exist in a loaded scene for the static
    /// getters below.
    /// </summary>
    public static KeyBindingManager singleton
    {
        get
        {
            if (_singleton == null)
            {
                _singleton = FindObjectOfType<KeyBindingManager>();
            }
            return _singleton;
        }
    }

    private void OnEnable()                             // OnEnable is called when the class instance is initialized. This is used to populate the dictionary
    {
        // Re-enabling keeps the existing entries.
        if (keyDict.Count != 0)
        {
            return;                                     //Dictionary has been populated already
        }
        // Only KeyBinding objects active at this moment are found; inactive ones add themselves
        // later through UpdateDictionary in their own OnEnable. For a repeated keyName, the first
        // one found wins.
        KeyBinding[] keys = FindObjectsOfType<KeyBinding>();                //Loops through every instances of keybinding and populates the dictionary
        foreach (KeyBinding kb in keys)
        {
            if (!keyDict.ContainsKey(kb.keyName))
            {
                keyDict.Add(kb.keyName, kb.thisKey);
            }
        }
    }
        public static KeyCode GetKeyCode(keyType key)     //We need to be able to get the keycode so this function takes a key from the dictionary and returns a keycode
    {
        KeyCode code = KeyCode.None;
        // TryGetValue leaves code as KeyCode.None when the keyType has no entry.
        singleton.keyDict.TryGetValue(key, out code);
        return code;
    }
    public static bool GetKey(keyType key)               // You can press and hold down the key "key"
    {
        KeyCode code = KeyCode.None;
        singleton.keyDict.TryGetValue(key, out code);
        return Input.GetKey(code);
    }
    public static bool GetKeyDown(keyType key)          // The key "key" was pressed down this frame
    {
        KeyCode code = KeyCode.None;
        singleton.keyDict.TryGetValue(key, out code);
        return Input.GetKeyDown(code);
    }
    public static bool GetKeyUp(keyType key)            //Player has released key "key"
    {
        KeyCode code = KeyCode.None;
        singleton.keyDict.TryGetValue(key, out code);
        return Input.GetKeyUp(code);
    }
    /// <summary>
    /// The indexer adds a missing key or overwrites an existing one, so a duplicate never raises an
    /// error.
    /// </summary>
    public void UpdateDictionary(keyType key, KeyCode code)     //Easy way to update one of the Dictionary entries
    {
        keyDict[key] = code;
    }
}
