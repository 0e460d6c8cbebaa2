/*
 * Keeps its whole GameObject alive across scene loads; Update does nothing.
 */
using UnityEngine;

public class DontDestroyThisPlease : MonoBehaviour {

		void Awake() {
			DontDestroyOnLoad(transform.gameObject);
		} 
		
		
		void Update () {
			
		}
}
