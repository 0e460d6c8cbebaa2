// Stand-in for the Unity engine (not Unity's code): PlayerPrefs kept in a file in the user's config
// folder, Screen, Application and Resources.Load from the project's Resources folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        internal static Dictionary<string, object> arvot;

        static string Tiedosto
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify), "unity3d", "Program", "prefs.json"); }
        }

        /// <summary>
        /// Read from the file on first use; Save writes them back.
        /// </summary>
        static Dictionary<string, object> Arvot
        {
            get
            {
                if (arvot == null)
                {
                    arvot = new Dictionary<string, object>();
                    if (File.Exists(Tiedosto))
                        foreach (KeyValuePair<string, JsonElement> p in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(Tiedosto)))
                            arvot[p.Key] = p.Value.ValueKind == JsonValueKind.Number ? p.Value.GetInt32() : p.Value.GetString();
                }
                return arvot;
            }
        }

        public static int GetInt(string key, int defaultValue = 0) { return Arvot.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static string GetString(string key) { return Arvot.TryGetValue(key, out object v) && v is string s ? s : ""; }
        public static void SetInt(string key, int value) { Arvot[key] = value; }
        public static void SetString(string key, string value) { Arvot[key] = value; }
        public static bool HasKey(string key) { return Arvot.ContainsKey(key); }
        public static void DeleteAll() { Arvot.Clear(); }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Tiedosto));
            File.WriteAllText(Tiedosto, JsonSerializer.Serialize(Arvot));
        }
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    /// <summary>
    /// The screen mode is kept in PlayerPrefs, as the player does, so a new start opens in it.
    /// </summary>
    public static class Screen
    {
        /// <summary>
        /// The display's modes, smallest first.
        /// </summary>
        public static Resolution[] resolutions { get { return Host.displayModes.OrderBy(r => r.width).ThenBy(r => r.height).ToArray(); } }
        public static int width { get { return PlayerPrefs.GetInt("Screenmanager Resolution Width", 1024); } }
        public static int height { get { return PlayerPrefs.GetInt("Screenmanager Resolution Height", 768); } }
        public static bool fullScreen { get { return PlayerPrefs.GetInt("Screenmanager Fullscreen mode") == 1; } }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            PlayerPrefs.SetInt("Screenmanager Resolution Width", width);
            PlayerPrefs.SetInt("Screenmanager Resolution Height", height);
            PlayerPrefs.SetInt("Screenmanager Fullscreen mode", fullscreen ? 1 : 0);
        }
    }

    public enum SystemLanguage { Chinese, ChineseSimplified, English, Finnish, Japanese, Unknown }

    public static class Application
    {
        /// <summary>
        /// From the system's UI culture.
        /// </summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                CultureInfo c = CultureInfo.CurrentUICulture;
                switch (c.TwoLetterISOLanguageName)
                {
                    case "en": return SystemLanguage.English;
                    case "fi": return SystemLanguage.Finnish;
                    case "ja": return SystemLanguage.Japanese;
                    case "zh": return c.Name.StartsWith("zh-Hans") || c.Name == "zh-CN" || c.Name == "zh-SG" ? SystemLanguage.ChineseSimplified : SystemLanguage.Chinese;
                    default: return SystemLanguage.Unknown;
                }
            }
        }

        /// <summary>
        /// The player saves PlayerPrefs as it quits.
        /// </summary>
        public static void Quit()
        {
            PlayerPrefs.Save();
            Host.quit = true;
        }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> ladatut = new Dictionary<string, Object>();

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        /// <summary>
        /// Inactive objects' components too.
        /// </summary>
        public static T[] FindObjectsOfTypeAll<T>() where T : Object { return Host.kaikki.SelectMany(g => g.komponentit).OfType<T>().ToArray(); }

        /// <summary>
        /// The asset at path under Resources beside the program, without its extension: a font file
        /// gives a Font, an image a Sprite; null when it is not there or not of the type.
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            string kansio = Path.Combine(AppContext.BaseDirectory, "Resources");
            string tiedosto = Directory.Exists(kansio) ? Directory.EnumerateFiles(kansio, "*", SearchOption.AllDirectories)
                .FirstOrDefault(f => Path.ChangeExtension(Path.GetRelativePath(kansio, f), null).Replace('\\', '/') == path) : null;
            if (tiedosto == null)
                return null;
            if (!ladatut.ContainsKey(tiedosto))
            {
                Object asset = Path.GetExtension(tiedosto) == ".ttf" ? new Font() : new Sprite();
                asset.name = Path.GetFileNameWithoutExtension(tiedosto);
                ladatut[tiedosto] = asset;
            }
            return systemTypeInstance.IsInstanceOfType(ladatut[tiedosto]) ? ladatut[tiedosto] : null;
        }
    }
}
