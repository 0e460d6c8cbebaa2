// Stand-in for the Unity engine (not Unity's code): UnityEngine.UI, UnityEngine.Events,
// UnityEngine.EventSystems and UnityEngine.SceneManagement, keeping what the code sets.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft, UpperCenter }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> kuuntelijat = new List<UnityAction>();
        public void AddListener(UnityAction call) { kuuntelijat.Add(call); }

        public void Invoke()
        {
            foreach (UnityAction k in kuuntelijat.ToArray())
                k();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
        public Font font;
        public int fontSize = 14;
        public float lineSpacing = 1;
        public bool alignByGeometry;
        public TextAnchor alignment;
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class RawImage : MonoBehaviour { public Texture texture; }

    public class Shadow : MonoBehaviour { }

    public class Button : MonoBehaviour
    {
        public class ButtonClickedEvent : Events.UnityEvent { }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();
        public bool interactable = true;
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// The enabled event system is the current one; it keeps the selected object.
    /// </summary>
    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current { get; private set; }
        public GameObject currentSelectedGameObject { get; private set; }

        /// <summary>
        /// Only stores the object here, while Unity also sends deselect and select events to the
        /// old and new selected objects.
        /// </summary>
        public void SetSelectedGameObject(GameObject selected) { currentSelectedGameObject = selected; }

        void OnEnable() { current = this; }

        /// <summary>
        /// Disabling the current system leaves none current here, while Unity falls back to another
        /// enabled event system.
        /// </summary>
        void OnDisable()
        {
            if (current == this)
                current = null;
        }
    }

    public class StandaloneInputModule : MonoBehaviour { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        internal static Scene aktiivinen;

        public static Scene GetActiveScene() { return aktiivinen; }

        /// <summary>
        /// Loads at the end of the frame.
        /// </summary>
        public static void LoadScene(string sceneName) { Host.ladattava = sceneName; }
    }
}
