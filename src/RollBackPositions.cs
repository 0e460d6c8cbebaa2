using UnityEngine;

/// <summary>
/// Parent of the arm's TrailPoint: whether the arm rolls back, and the sleeve material of its trail.
/// </summary>
public class RollBackPositions : MonoBehaviour {

    public bool rollingback;
    public bool deathrollingback;
    public Material sleeve;
}
