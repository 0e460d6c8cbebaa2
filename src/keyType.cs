/// <summary>
/// The rebindable actions; their names are the PlayerPrefs keys of the bindings.
/// </summary>
public enum keyType {
    up,
    down,
    left,
    right,
    reset,
    pause
}
