using UnityEngine;

/// <summary>
/// Swaps itself for the trap the first time a Player-tagged collider enters.
/// </summary>
public class TrapActivate : MonoBehaviour {

    public Transform trap;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag == "Player")
		{
			trap.gameObject.SetActive(true);
			// Deactivating itself makes the trigger fire only once.
			gameObject.SetActive(false);
		}
	}
}
