// Stand-in for the Unity engine (not the engine itself): MonoBehaviour with Invoke on simulated
// time and coroutines, run by the frame loop in SceneManager.
using System;
using System.Collections;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Coroutine
    {
        internal IEnumerator rutina;
        internal MonoBehaviour vlasnik;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        const BindingFlags Svi = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal object Pozovi(string metod)
        {
            for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(metod, Svi | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null)
                {
                    return m.Invoke(this, null);
                }
            }
            return null;
        }

        public void Invoke(string methodName, float time)
        {
            SceneManager.pozivi.Add(new SceneManager.Poziv { vlasnik = this, metod = methodName, vreme = Time.sada + time });
        }

        /// <summary>Runs the routine up to its first yield now, then one step a frame.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { rutina = routine, vlasnik = this };
            if (routine.MoveNext())
            {
                SceneManager.rutine.Add(c);
            }
            return c;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((IEnumerator)Pozovi(methodName));
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }
}
