using UnityEngine;

/// <summary>
/// Set when the collectable is picked up. OrderNumberSkripti reads it.
/// </summary>
public class CollectScript : MonoBehaviour {

    public bool collectedForNumbers;
}
