// Stand-in for Steamworks, Steam's client API, which no registry serves (not its code): achievements are
// set in the client and sent on with StoreStats; no Steam client is reached.
using System.Collections.Generic;

namespace Steamworks
{
    public static class SteamUserStats
    {
        static readonly HashSet<string> asetetut = new HashSet<string>();
        /// <summary>
        /// What StoreStats has sent on: the stand-in's way to tell what Steam holds.
        /// </summary>
        public static readonly HashSet<string> stored = new HashSet<string>();

        public static bool SetAchievement(string name)
        {
            asetetut.Add(name);
            return true;
        }

        public static bool GetAchievement(string name, out bool achieved)
        {
            achieved = asetetut.Contains(name);
            return true;
        }

        public static bool StoreStats()
        {
            stored.UnionWith(asetetut);
            return true;
        }

        internal static void Tyhjenna()
        {
            asetetut.Clear();
            stored.Clear();
        }
    }
}
