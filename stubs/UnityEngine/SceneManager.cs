// Stand-in for the Unity engine (not the engine itself): the scene, its life cycle and the frame
// loop. The host registers a builder for each scene name and runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The host's builder for each scene name.</summary>
        public static Dictionary<string, Action> builders = new Dictionary<string, Action>();
        public static string activeScene = "";

        static string sledeca;

        /// <summary>Takes effect at the end of the frame, as in the engine.</summary>
        public static void LoadScene(string sceneName)
        {
            sledeca = sceneName;
        }

        /// <summary>
        /// One frame: Awake and Start where due, Update on enabled behaviours of active objects,
        /// due Invoke calls, one step of each coroutine, then a pending scene load.
        /// </summary>
        public static void RunFrame()
        {
            Time.sada += Time.deltaTime;
            List<MonoBehaviour> sve = Ponasanja();
            // Where is read as the loop goes, so a Start that hides an object keeps its Start back.
            foreach (MonoBehaviour b in sve.Where(b => b.gameObject.activeInHierarchy && b.enabled && !b.started))
            {
                Probudi(b);
                b.started = true;
                b.Pozovi("Start");
            }
            foreach (MonoBehaviour b in sve.Where(b => b.started))
            {
                if (b.enabled && b.gameObject.activeInHierarchy)
                {
                    b.Pozovi("Update");
                }
            }
            foreach (Poziv p in pozivi.Where(p => p.vreme <= Time.sada + 1e-6).ToList())
            {
                pozivi.Remove(p);
                if (!p.vlasnik.gameObject.destroyed)
                {
                    p.vlasnik.Pozovi(p.metod);
                }
            }
            foreach (Coroutine c in rutine.ToList())
            {
                if (c.vlasnik.gameObject.destroyed || !c.rutina.MoveNext())
                {
                    rutine.Remove(c);
                }
            }
            Input.mouseDown = false;
            Input.mouseUp = false;
            if (sledeca != null)
            {
                Ucitaj();
            }
        }

        static void Ucitaj()
        {
            foreach (GameObject g in roots.ToList())
            {
                Object.Destroy(g);
            }
            pozivi.Clear();
            rutine.Clear();
            activeScene = sledeca;
            sledeca = null;
            gradi = true;
            builders[activeScene]();
            gradi = false;
            foreach (GameObject g in roots.ToList())
            {
                Probudi(g);
            }
        }

        internal static List<GameObject> roots = new List<GameObject>();
        internal static List<Poziv> pozivi = new List<Poziv>();
        internal static List<Coroutine> rutine = new List<Coroutine>();
        static bool gradi;

        internal class Poziv
        {
            public MonoBehaviour vlasnik;
            public string metod;
            public double vreme;
        }

        static List<MonoBehaviour> Ponasanja()
        {
            return GameObject.Scena().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        }

        /// <summary>Awake on each behaviour of an object that is now active, once.</summary>
        internal static void Probudi(GameObject g)
        {
            if (gradi || !g.activeInHierarchy)
            {
                return;
            }
            foreach (GameObject dete in GameObject.Stablo(g).Where(d => d.activeInHierarchy))
            {
                foreach (MonoBehaviour b in dete.components.OfType<MonoBehaviour>())
                {
                    Probudi(b);
                }
            }
        }

        static void Probudi(MonoBehaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                b.Pozovi("Awake");
            }
        }
    }
}

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>The host's fixed frame step.</summary>
        public static float deltaTime = 0.02f;
        /// <summary>Simulated seconds since the start, the clock of Invoke.</summary>
        internal static double sada;
    }
}
