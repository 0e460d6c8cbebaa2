using UnityEngine;

/// <summary>
/// A breakable thing: breakingbad stays true until the ball breaks it. OrderNumberSkripti reads it.
/// </summary>
public class BreakThisWithBallTouch : MonoBehaviour {

    public bool breakingbad = true;
}
