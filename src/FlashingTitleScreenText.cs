using UnityEngine;
using System.Collections;
using InControl;
using UnityEngine.SceneManagement;
public class FlashingTitleScreenText : MonoBehaviour {
	
    public GameObject titteli;

    private void Start(){

        Cursor.visible = true;
        
        // Title screen: blink the text, otherwise play the attached audio.
        if (titteli != null)
        {
                StartCoroutine(BlinkText());
        }
        else
        gameObject.GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Loops forever with 0.7 s hidden and 0.7 s shown, a 1.4 s cycle. It ends only when this
    /// object is disabled or destroyed, as on a scene load.
    /// </summary>
    public IEnumerator BlinkText()
    {
        while (true)
        {
            titteli.SetActive(false);
            yield return new WaitForSeconds(.7f);

            titteli.SetActive(true);
            yield return new WaitForSeconds(.7f);


        }
    }

    void Update()
    { // Check if anykey for instructions if start screen OR Testing for any action button on any plugged in device to close the game.
        // The first branch only applies on the title screen. Without a title object, an action
        // button or Space quits instead.
        if (Input.anyKey && titteli != null)
        {
            SceneManager.LoadScene("TutorialScreen2");
        }
        else if (Input.GetKeyDown(KeyCode.Joystick1Button0) || InputManager.ActiveDevice.GetControl(InputControlType.Action1).IsPressed || Input.GetKeyDown(KeyCode.Space))
        {
            gameObject.GetComponent<QuitApplication>().Quit();
        }
    }
    /// <summary>
    /// OnMouseDown fires only if this object has a collider.
    /// </summary>
    void OnMouseDown()
    {
        gameObject.GetComponent<QuitApplication>().Quit();
    }
}
