// Stand-in for the Unity engine (not the engine itself): application, input, log, random, and the
// blank placeholders of art, sound and animation (no renderer or sound device here).
using System;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>The folder of the save files, set by the host or a test.</summary>
        public static string persistentDataPath = "";
        /// <summary>Set by Quit; the host ends on it.</summary>
        public static bool quitRequested;

        public static void Quit()
        {
            quitRequested = true;
        }

        /// <summary>Nothing is opened here: the address is printed.</summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL: " + url);
        }
    }

    public static class Input
    {
        /// <summary>Set by the host or a test; the button flags last one frame.</summary>
        public static Vector3 mousePosition;
        public static bool mouseDown, mouseUp;

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseDown;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && mouseUp;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Random
    {
        static System.Random izvor = new System.Random();

        /// <summary>From min up to, not including, max.</summary>
        public static int Range(int min, int max)
        {
            return izvor.Next(min, max);
        }
    }

    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    /// <summary>No sound device: it keeps the last clip and volume played.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip lastClip;
        public float lastVolume;

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            lastClip = clip;
            lastVolume = volumeScale;
        }
    }

    /// <summary>Keeps the state last played.</summary>
    public class Animator : Behaviour
    {
        public string lastState;

        public void Play(string stateName, int layer, float normalizedTime)
        {
            lastState = stateName;
        }
    }
}
