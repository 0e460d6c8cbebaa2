using UnityEngine;

/// <summary>
/// Shows a hint bubble on request and plays its "Kill" animation once the player comes within
/// distance.
/// </summary>
public class TutorialBubble : MonoBehaviour {

    public GameObject bubble;
    public GameObject playeri;
    public float distance = 5f;
    /// <summary>
    /// Only activates the bubble; a bubble already dismissed is not re-shown here.
    /// </summary>
    public void SetBubbleOn()
    {
        if(!bubble.activeSelf)
            bubble.SetActive(true);
    }

	// Use this for initialization
	void Start () {

        // Turn bubble off at the start
        if(bubble.activeSelf)
            bubble.SetActive(false);

        // Find player
        if(GameObject.FindGameObjectWithTag("Player") != null)
            playeri = GameObject.FindGameObjectWithTag("Player");
	}
	
	/// <summary>
	/// Tries to find the player again each step, because Start may run before a Player-tagged
	/// object exists. If none is found the distance check is skipped for that step.
	/// </summary>
	void FixedUpdate () {

        if(playeri == null)
            playeri = GameObject.FindGameObjectWithTag("Player");

        // Measure distance from bubble to Player
        if(playeri != null && Vector2.Distance(this.gameObject.transform.position, playeri.transform.position) < distance){

            // Destroy bubble if distance is small enough
            bubble.GetComponent<Animator>().SetTrigger("Kill");
        }
	}
}
