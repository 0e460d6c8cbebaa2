// Stand-in for the Unity engine (not Unity's code): its object model, Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform and RectTransform, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string nimi;
        internal bool destroyed;

        public virtual string name { get { return nimi; } set { nimi = value; } }

        static bool Elossa(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

        // As in Unity, a destroyed object equals null and is false.
        public static bool operator ==(Object a, Object b)
        {
            bool ea = Elossa(a), eb = Elossa(b);
            return ea && eb ? ReferenceEquals(a, b) : ea == eb;
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return Elossa(o); }
        public override bool Equals(object o) { return o is Object u ? this == u : o == null && !Elossa(this); }
        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>
        /// Destroys at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj) { Host.tuhottavat.Add(obj); }

        /// <summary>
        /// Keeps the root of the object's hierarchy when another scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            Transform t = target is GameObject g ? g.transform : ((Component)target).transform;
            while (t.parent != null)
                t = t.parent;
            t.gameObject.pysyva = true;
        }

        public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Host.kaikki.Where(g => g.activeInHierarchy).SelectMany(g => g.komponentit).OfType<T>().ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> komponentit = new List<Component>();
        internal bool pysyva;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; private set; }
        public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            komponentit.Add(transform);
            Host.kaikki.Add(this);
            foreach (Type t in components)
                AddComponent(t);
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            bool oli = activeInHierarchy;
            activeSelf = value;
            if (oli != activeInHierarchy)
                Host.Aktivoitu(this, value);
        }

        public T GetComponent<T>() { return komponentit.OfType<T>().FirstOrDefault(); }

        /// <summary>
        /// Depth first through this object and its children, active objects only.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            T c = activeInHierarchy ? GetComponent<T>() : default(T);
            foreach (Transform lapsi in transform.lapset)
                if (c == null)
                    c = lapsi.gameObject.GetComponentInChildren<T>();
            return c;
        }

        public T GetComponentInParent<T>()
        {
            T c = activeInHierarchy ? GetComponent<T>() : default(T);
            return c == null && transform.parent != null ? transform.parent.gameObject.GetComponentInParent<T>() : c;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        /// <summary>
        /// Adds the components that [RequireComponent] asks for first. A script on an active object
        /// wakes at once, unless a scene is being built.
        /// </summary>
        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent r in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                if (!komponentit.Any(r.m_Type0.IsInstanceOfType))
                    AddComponent(r.m_Type0);
            Component c = (Component)Activator.CreateInstance(componentType);
            c.gameObject = this;
            if (c is Transform uusi)
            {
                // A RectTransform takes the place of the Transform.
                uusi.localPosition = transform.localPosition;
                uusi.localScale = transform.localScale;
                foreach (Transform lapsi in transform.lapset.ToList())
                    lapsi.parent = uusi;
                uusi.parent = transform.parent;
                transform.parent = null;
                komponentit.Remove(transform);
                transform = uusi;
            }
            komponentit.Add(c);
            if (c is MonoBehaviour m && activeInHierarchy && !Host.rakennetaan)
                Host.Heraa(m);
            return c;
        }

        public static GameObject Find(string name) { return Host.kaikki.FirstOrDefault(g => g.activeInHierarchy && g.name == name); }

        public static GameObject FindGameObjectWithTag(string tag) { return Host.kaikki.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag); }

        /// <summary>
        /// Calls the method on every script of an active object; it takes the value when it has a
        /// parameter.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (activeInHierarchy)
                foreach (MonoBehaviour m in komponentit.OfType<MonoBehaviour>().ToList())
                    Host.Laheta(m, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
    }

    public class Behaviour : Component
    {
        bool paalla = true;

        /// <summary>
        /// A script that is switched on or off while awake on an active object gets OnEnable or
        /// OnDisable.
        /// </summary>
        public bool enabled
        {
            get { return paalla; }
            set
            {
                if (paalla == value)
                    return;
                paalla = value;
                if (this is MonoBehaviour m && m.herannyt && gameObject.activeInHierarchy)
                    Host.Laheta(m, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool herannyt, aloitettu;

        /// <summary>
        /// Runs the routine to its first yield at once; the frame loop goes on with it.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.Log("Coroutine couldn't be started: " + name + " is inactive");
                return null;
            }
            Coroutine c = new Coroutine { omistaja = this, rutiini = routine };
            Host.rutiinit.Add(c);
            Host.Jatka(c);
            return c;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((IEnumerator)Host.Etsi(GetType(), methodName).Invoke(this, null));
        }

        public static void print(object message) { Debug.Log(message); }
    }

    /// <summary>
    /// Place in the hierarchy. The world position is the parents' positions added up; rotation and
    /// scale do not move children here.
    /// </summary>
    public class Transform : Component
    {
        Transform vanhempi;
        internal readonly List<Transform> lapset = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get { return vanhempi == null ? localPosition : vanhempi.position + localPosition; }
            set { localPosition = vanhempi == null ? value : value - vanhempi.position; }
        }

        /// <summary>
        /// The world position stays when the parent changes.
        /// </summary>
        public Transform parent
        {
            get { return vanhempi; }
            set
            {
                Vector3 paikka = position;
                if (!ReferenceEquals(vanhempi, null))
                    vanhempi.lapset.Remove(this);
                vanhempi = value;
                if (!ReferenceEquals(value, null))
                    value.lapset.Add(this);
                position = paikka;
            }
        }

        public Transform GetChild(int index) { return lapset[index]; }
    }

    public class RectTransform : Transform { }
}
