// Stand-in for the engine's static services, written from the scripts' calls (not the engine's code).
// Settings live in memory; the device's part (links, quitting, vibration) is only reported through
// Debug.Log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return prefs.TryGetValue(key, out var value) && value is int i ? i : 0;
        }

        public static void SetInt(string key, int value)
        {
            prefs[key] = value;
        }

        public static float GetFloat(string key)
        {
            return prefs.TryGetValue(key, out var value) && value is float f ? f : 0f;
        }

        public static void SetFloat(string key, float value)
        {
            prefs[key] = value;
        }

        public static bool HasKey(string key)
        {
            return prefs.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            prefs.Clear();
        }
    }

    public static class Time
    {
        internal static float frame;

        public static float timeScale { get; set; } = 1f;

        public static float deltaTime
        {
            get { return frame * timeScale; }
        }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            // The new size shows at once here; Unity applies a resolution change only after the
            // current frame.
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        // Never returns max; returns min when max <= min.
        public static int Range(int min, int max)
        {
            return max <= min ? min : random.Next(min, max);
        }

        public static void InitState(int seed)
        {
            random = new System.Random(seed);
        }
    }

    public enum KeyCode
    {
        Escape,
        Q
    }

    // A key that the host presses is down for the next frame only; "Cancel" is Escape.
    public static class Input
    {
        internal static HashSet<KeyCode> down = new HashSet<KeyCode>(), next = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        public static bool GetButtonDown(string buttonName)
        {
            return buttonName == "Cancel" && down.Contains(KeyCode.Escape);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
        }

        public static void Quit()
        {
            Debug.Log("Quit");
        }
    }

    public static class Handheld
    {
        public static void Vibrate()
        {
            Debug.Log("Vibrate");
        }
    }

    public static class QualitySettings
    {
        static int level;

        public static void SetQualityLevel(int index)
        {
            level = index;
        }

        public static int GetQualityLevel()
        {
            return level;
        }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }
}
