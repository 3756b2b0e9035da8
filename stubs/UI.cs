// Stand-in for the engine's UI, scene and event modules, written from the scripts' calls (not the
// engine's code). Nothing is drawn: the widgets hold their values.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }
        public Color color { get; set; }
    }

    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; }
        public bool raycastTarget { get; set; } = true;
    }

    // value stays within 0..maxValue (1 unless set); normalizedValue maps that range to 0..1.
    public class Slider : Behaviour
    {
        const float min = 0f;
        float max = 1f, current;

        public float maxValue
        {
            get { return max; }
            set { max = value; this.value = current; }
        }

        public float value
        {
            get { return current; }
            set { current = Math.Clamp(value, min, max); }
        }

        public float normalizedValue
        {
            get { return max == min ? 0f : (current - min) / (max - min); }
            set { this.value = min + Math.Clamp(value, 0f, 1f) * (max - min); }
        }
    }

    public class Button : Behaviour
    {
        public Events.UnityEvent onClick { get; } = new Events.UnityEvent();
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction calls;

        public void AddListener(UnityAction call)
        {
            calls += call;
        }

        public void Invoke()
        {
            calls?.Invoke();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single
    }

    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    // A load takes effect at the end of the frame; an async load rises to 0.9 and holds there while
    // allowSceneActivation is false, and a LoadScene waits behind it until it has activated.
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.load = sceneBuildIndex;
        }

        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode)
        {
            LoadScene(sceneBuildIndex);
        }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            Engine.async = new AsyncOperation { scene = sceneBuildIndex };
            return Engine.async;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = Engine.scene };
        }
    }
}
