using UnityEngine;
using Steamworks;

/// <summary>
/// The scene object "SteamManager": unlocks Steam achievements.
/// </summary>
public class SteamManager : MonoBehaviour {

    public void Achieve (string nimi) {
        SteamUserStats.SetAchievement(nimi);
        SteamUserStats.StoreStats();
    }
}
