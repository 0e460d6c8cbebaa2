using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Sits on the Player: knows the scene it plays in and the object the hand holds.
/// </summary>
public class HandCollide : MonoBehaviour {

    public string nameofscene;
    /// <summary>
    /// The object the hand holds, null when none.
    /// </summary>
    public GameObject GrabThisObject;

    void Awake () {
        nameofscene = SceneManager.GetActiveScene().name;
    }
}
