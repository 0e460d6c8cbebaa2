/*
 * Fires the "UFF" animator trigger and calls SteamManager.Achieve("Wakemeup") when a hand or tool
 * object touches this object. In the Cinema2 scene, a "CollusionObject" also counts, and the first
 * hit there plays the attached AudioSource. Solid collisions and trigger overlaps are handled the
 * same way.
 */
using UnityEngine;

public class AijaScript : MonoBehaviour {

    /// <summary>
    /// Set to 1 after the first qualifying hit in Cinema2 and never reset here, so the sound plays
    /// at most once per instance.
    /// </summary>
    private int laskuri;

    private void OnCollisionEnter2D(Collision2D collision){
        // && binds tighter than ||, so "ObjectHand" and "Tool" count in every scene, while
        // "CollusionObject" counts only when HandCollide.nameofscene is "Cinema2".
        if (collision.gameObject.tag == "ObjectHand" || collision.gameObject.tag == "Tool" || GameObject.FindGameObjectWithTag("Player").GetComponent<HandCollide>().nameofscene == "Cinema2" && collision.gameObject.tag == "CollusionObject") {
            this.gameObject.GetComponent<Animator>().SetTrigger("UFF");
            if (GameObject.FindGameObjectWithTag("Player").GetComponent<HandCollide>().nameofscene == "Cinema2")
            {
                if(laskuri == 0)
                    this.gameObject.GetComponent<AudioSource>().Play();
                laskuri = 1;
            }
            // Runs on every qualifying hit; the once-only guard covers only the sound.
            GameObject.Find("SteamManager").GetComponent<SteamManager>().Achieve("Wakemeup");
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "ObjectHand" || other.gameObject.tag == "Tool" || GameObject.FindGameObjectWithTag("Player").GetComponent<HandCollide>().nameofscene == "Cinema2" && other.gameObject.tag == "CollusionObject")
        {
            this.gameObject.GetComponent<Animator>().SetTrigger("UFF");
            if (GameObject.FindGameObjectWithTag("Player").GetComponent<HandCollide>().nameofscene == "Cinema2")
            {
                if (laskuri == 0)
                    this.gameObject.GetComponent<AudioSource>().Play();
                laskuri = 1;
            }
            GameObject.Find("SteamManager").GetComponent<SteamManager>().Achieve("Wakemeup");
        }
    }
}
