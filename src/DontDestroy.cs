/*
 * Keeps this object across scene loads; if a KeybindingManager object exists, shows the cursor
 * only when its MouseOn is 1.
 */
using UnityEngine;

public class DontDestroy : MonoBehaviour
{
	void Awake()
	{
		DontDestroyOnLoad(this);

        if(GameObject.Find("KeybindingManager")) {
            if(GameObject.Find("KeybindingManager").GetComponent<KeyBindingManager>().MouseOn != 1) {

                Cursor.visible = false;
            }
            else
            Cursor.visible = true;

        }
	}
}
