using UnityEngine;

/// <summary>
/// Set when the ring is touched. OrderNumberSkripti reads it.
/// </summary>
public class RengasIlmestys : MonoBehaviour {

    public bool onnimannijamatikka;
}
