using UnityEngine;

/// <summary>
/// Set when the danger zone is touched and destroys itself. OrderNumberSkripti reads it.
/// </summary>
public class DangerZone : MonoBehaviour {

    public bool destroyingItself;
}
