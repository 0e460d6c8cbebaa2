// Stand-in for the Unity engine (not Unity's code): assets and components that keep what the code sets,
// with nothing rendered or heard.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Font : Object { }

    public class Sprite : Object { }

    public class Texture : Object { }

    public class AudioClip : Object { }

    public class Material : Object { }

    /// <summary>
    /// A movie of the given length; it plays for that long in game time.
    /// </summary>
    public class MovieTexture : Texture
    {
        float alku = -1;

        public MovieTexture(float duration)
        {
            this.duration = duration;
            audioClip = new AudioClip();
        }

        public float duration { get; }
        public AudioClip audioClip { get; }
        public bool isPlaying { get { return alku >= 0 && Time.time - alku < duration; } }
        public void Play() { alku = Time.time; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        /// <summary>
        /// How many times Play was called: the stand-in's way to tell what was heard.
        /// </summary>
        public int playCount;
        public void Play() { playCount++; }
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// The triggers set, in order: the stand-in's way to tell what was animated.
        /// </summary>
        public readonly List<string> triggers = new List<string>();
        public void SetTrigger(string name) { triggers.Add(name); }
    }

    /// <summary>
    /// Triangles may only name vertices that exist: an assignment that breaks this is refused.
    /// </summary>
    public class Mesh : Object
    {
        Vector3[] v = new Vector3[0];
        int[] t = new int[0];
        public Vector2[] uv = new Vector2[0];

        public Vector3[] vertices
        {
            get { return v; }
            set { if (t.Any(i => i >= value.Length)) Debug.Log("Mesh: the triangles name vertices past the new ones"); else v = value; }
        }

        public int[] triangles
        {
            get { return t; }
            set { if (value.Any(i => i >= v.Length)) Debug.Log("Mesh: the triangles name vertices that do not exist"); else t = value; }
        }

        public void Clear()
        {
            v = new Vector3[0];
            t = new int[0];
            uv = new Vector2[0];
        }
    }

    public class MeshFilter : Component { public Mesh mesh; }

    public class Renderer : Component { public Material material; }

    public class MeshRenderer : Renderer
    {
        public string sortingLayerName = "Default";
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer { public Sprite sprite; }

    public class Collider2D : Behaviour { public bool isTrigger; }

    public class PolygonCollider2D : Collider2D
    {
        readonly List<Vector2[]> polut = new List<Vector2[]> { new Vector2[0] };

        public Vector2[] GetPath(int index) { return polut[index].ToArray(); }

        /// <summary>
        /// null leaves the path empty.
        /// </summary>
        public void SetPath(int index, Vector2[] points)
        {
            polut[index] = points == null ? new Vector2[0] : points.ToArray();
        }
    }

    public class Collision2D
    {
        public Collision2D(GameObject gameObject) { this.gameObject = gameObject; }
        public GameObject gameObject { get; }
    }
}
