// Stand-in for the Unity engine (not Unity's code): Input from the keys, mouse and joysticks that the
// host drives, named buttons and axes from the project's Input Manager settings, KeyCode, Event and
// Cursor.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Input
    {
        internal static readonly HashSet<KeyCode> pohjassa = new HashSet<KeyCode>();
        internal static readonly List<KeyCode> alas = new List<KeyCode>();
        internal static readonly List<KeyCode> ylos = new List<KeyCode>();
        internal static float hiiriX, hiiriY;
        static Dictionary<string, Dictionary<string, string>> akselit;

        public static bool anyKey { get { return pohjassa.Count > 0; } }
        public static bool GetKey(KeyCode key) { return pohjassa.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return alas.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return ylos.Contains(key); }
        public static string[] GetJoystickNames() { return Host.joysticks.ToArray(); }

        /// <summary>
        /// True in the frame that one of the button's keys went down.
        /// </summary>
        public static bool GetButtonDown(string buttonName)
        {
            Dictionary<string, string> a = Akseli(buttonName);
            return new[] { "negative", "positive", "altPositive" }.Any(k => a.ContainsKey(k) && GetKeyDown(Enum.Parse<KeyCode>(a[k])));
        }

        /// <summary>
        /// A mouse axis gives this frame's motion; a key axis 1 for its positive key, -1 for its
        /// negative one.
        /// </summary>
        public static float GetAxis(string axisName)
        {
            Dictionary<string, string> a = Akseli(axisName);
            if (a.ContainsKey("mouse"))
                return a["mouse"] == "x" ? hiiriX : hiiriY;
            return (a.ContainsKey("positive") && GetKey(Enum.Parse<KeyCode>(a["positive"])) ? 1 : 0)
                - (a.ContainsKey("negative") && GetKey(Enum.Parse<KeyCode>(a["negative"])) ? 1 : 0);
        }

        /// <summary>
        /// Reads ProjectSettings/InputManager.txt beside the program: a line a name, a colon, then
        /// its settings as key=value. An unknown name throws, as in Unity.
        /// </summary>
        static Dictionary<string, string> Akseli(string nimi)
        {
            if (akselit == null)
                akselit = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "InputManager.txt"))
                    .Where(r => r.Contains(':') && !r.StartsWith("#"))
                    .ToDictionary(r => r.Substring(0, r.IndexOf(':')).Trim(),
                        r => r.Substring(r.IndexOf(':') + 1).Split(' ', StringSplitOptions.RemoveEmptyEntries)
                            .ToDictionary(s => s.Split('=')[0], s => s.Split('=')[1]));
            if (!akselit.ContainsKey(nimi))
                throw new ArgumentException("Input axis " + nimi + " is not set up in the Input Manager");
            return akselit[nimi];
        }
    }

    /// <summary>
    /// Unity's key numbers, which PlayerPrefs stores.
    /// </summary>
    public enum KeyCode
    {
        None = 0, Return = 13, Escape = 27, Space = 32,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        KeypadEnter = 271, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        Joystick1Button0 = 350
    }

    public class Event
    {
        public static Event current { get; internal set; }
        public bool isKey { get; internal set; }
        public KeyCode keyCode { get; internal set; }
    }

    public enum CursorLockMode { None, Locked }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
        public static CursorLockMode lockState { get; set; }
    }
}
