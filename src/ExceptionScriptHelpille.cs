using UnityEngine;

/// <summary>
/// Set when the exception the hints wait for happens. OrderNumberSkripti reads it.
/// </summary>
public class ExceptionScriptHelpille : MonoBehaviour {

    public bool TAPAHTUU;
}
