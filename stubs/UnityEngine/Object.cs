// Stand-in for the Unity engine (not the engine itself): objects, components and the copy that
// Instantiate makes, written from what the game's scripts and the host call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        internal string objectName = "";

        public string name
        {
            get { return this is Component c ? c.gameObject.objectName : objectName; }
            set { if (this is Component c) c.gameObject.objectName = value; else objectName = value; }
        }

        /// <summary>
        /// Copies a GameObject with its children, tags and components; references inside the copied
        /// hierarchy point at the copies, as in the engine.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            var kopije = new Dictionary<object, object>();
            // Only a GameObject can be copied here: a component passed as original reaches Kopiraj
            // as null and throws. Unity instead clones the component's whole object and returns
            // the copied component.
            GameObject kopija = Kopiraj(original as GameObject, kopije);
            kopija.objectName += "(Clone)";
            foreach (var par in kopije)
            {
                if (par.Key is Component && !(par.Key is Transform))
                {
                    PreusmeriReference((Component)par.Value, kopije);
                }
            }
            SceneManager.Probudi(kopija);
            return kopija as T;
        }

        static GameObject Kopiraj(GameObject original, Dictionary<object, object> kopije)
        {
            var kopija = new GameObject(original.objectName);
            kopija.tag = original.tag;
            kopija.activeSelf = original.activeSelf;
            kopija.transform.anchoredPosition = original.transform.anchoredPosition;
            kopija.transform.sizeDelta = original.transform.sizeDelta;
            kopija.transform.localScale = original.transform.localScale;
            kopija.transform.position = original.transform.position;
            kopije[original] = kopija;
            kopije[original.transform] = kopija.transform;
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                var nova = (Component)c.MemberwiseClone();
                nova.gameObject = kopija;
                if (nova is MonoBehaviour mb)
                {
                    mb.awoken = false;
                    mb.started = false;
                }
                kopija.components.Add(nova);
                kopije[c] = nova;
            }
            foreach (Transform dete in original.transform.children.ToList())
            {
                Kopiraj(dete.gameObject, kopije).transform.parent = kopija.transform;
            }
            return kopija;
        }

        static void PreusmeriReference(Component nova, Dictionary<object, object> kopije)
        {
            for (Type t = nova.GetType(); t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object vrednost = f.GetValue(nova);
                    if (vrednost != null && kopije.TryGetValue(vrednost, out object kopija))
                    {
                        f.SetValue(nova, kopija);
                    }
                    else if (vrednost is UI.Button.ButtonClickedEvent dogadjaj)
                    {
                        f.SetValue(nova, dogadjaj.Kopija(kopije));
                    }
                }
            }
        }

        /// <summary>The components of type T on active objects, in scene order.</summary>
        public static T[] FindObjectsOfType<T>()
        {
            return GameObject.Scena().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
        }

        public static void Destroy(Object obj)
        {
            // Destroy acts at once and only on GameObjects, leaving a passed component in place.
            // Unity also removes components and destroys objects at the end of the frame.
            if (obj is GameObject go)
            {
                go.destroyed = true;
                go.transform.parent = null;
            }
        }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// Any string can be set as a tag in this stub, unlike Unity, which throws for a tag not
        /// defined in its tag list.
        /// </summary>
        public string tag = "Untagged";
        public bool activeSelf { get; internal set; } = true;
        public RectTransform transform { get; }
        internal List<Component> components = new List<Component>();
        internal bool destroyed;

        public GameObject(string name)
        {
            objectName = name;
            transform = new RectTransform { gameObject = this };
            components.Add(transform);
            SceneManager.roots.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value)
            {
                SceneManager.Probudi(this);
            }
        }

        /// <summary>For the host, which builds each scene's objects in code.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentsInChildren<T>().FirstOrDefault();
        }

        /// <summary>The object itself first, then its children depth first; inactive objects are passed over.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            return Stablo(this).Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
        }

        internal static IEnumerable<GameObject> Stablo(GameObject koren)
        {
            yield return koren;
            foreach (Transform dete in koren.transform.children.ToList())
            {
                foreach (GameObject g in Stablo(dete.gameObject))
                {
                    yield return g;
                }
            }
        }

        internal static IEnumerable<GameObject> Scena()
        {
            return SceneManager.roots.ToList().SelectMany(Stablo);
        }

        public static GameObject Find(string name)
        {
            // Find here matches the whole name only, while Unity reads a slash in the name as a
            // path through the hierarchy.
            return Scena().FirstOrDefault(g => g.objectName == name && g.activeInHierarchy);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Scena().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public RectTransform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return gameObject.GetComponentsInChildren<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Transform : Component
    {
        Transform roditelj;
        internal List<Transform> children = new List<Transform>();

        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        /// <summary>What Rotate has turned so far, in degrees.</summary>
        public Vector3 eulerAngles;

        public Transform parent
        {
            get { return roditelj; }
            set
            {
                if (roditelj != null) roditelj.children.Remove(this); else SceneManager.roots.Remove(gameObject);
                roditelj = value;
                if (roditelj != null) roditelj.children.Add(this); else if (!gameObject.destroyed) SceneManager.roots.Add(gameObject);
            }
        }

        /// <summary>The place among its parent's children, or among the scene's roots.</summary>
        public int GetSiblingIndex()
        {
            return roditelj != null ? roditelj.children.IndexOf(this) : SceneManager.roots.IndexOf(gameObject);
        }

        public void Rotate(Vector3 eulers)
        {
            // Angles here simply add up without wrapping, unlike Unity, whose eulerAngles stay
            // within 0 to 360.
            eulerAngles = eulerAngles + eulers;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
        public Vector2 sizeDelta;

        public Rect rect
        {
            get { return new Rect(sizeDelta.x); }
        }
    }

    public struct Rect
    {
        public float width;

        public Rect(float width)
        {
            this.width = width;
        }
    }
}
