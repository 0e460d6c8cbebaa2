using UnityEngine;

/// <summary>
/// Hits the object has taken. OrderNumberSkripti reads it.
/// </summary>
public class OrderNumSohittu : MonoBehaviour {

    public int sohimiskerrat;
}
