using UnityEngine;

/// <summary>
/// Set when the amusement gives its points. OrderNumberSkripti reads it.
/// </summary>
public class HuviPisteet : MonoBehaviour {

    public bool givePointsJuuJuu;
}
