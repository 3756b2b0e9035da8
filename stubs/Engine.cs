// Stand-in for the engine's player loop, written from the scripts' calls (not the engine's code).
// The host runs one frame at a time with Frame and presses a key for the next frame with Press.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<KeyValuePair<Object, float>> delayed = new List<KeyValuePair<Object, float>>();
        static readonly List<Object> marked = new List<Object>();
        internal static int? load;
        internal static AsyncOperation async;
        internal static int scene;

        public static void Press(KeyCode key)
        {
            Input.next.Add(key);
        }

        // Start once before a behaviour's first Update, then Update on each enabled behaviour of
        // active objects, then delayed Destroys that are due, then a pending scene load.
        public static void Frame(float seconds)
        {
            Time.frame = seconds;
            Input.down = Input.next;
            Input.next = new HashSet<KeyCode>();
            foreach (var c in components)
            {
                if (c is AudioSource source && !AudioListener.pause)
                {
                    source.left -= seconds;
                }
                if (c is Animation animation)
                {
                    animation.left -= Time.deltaTime;
                }
            }
            foreach (var b in Running())
            {
                if (Runs(b) && !b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            foreach (var b in Running())
            {
                if (Runs(b) && b.started)
                {
                    // Only Start and Update reach behaviours here; Unity's loop also sends
                    // FixedUpdate, LateUpdate and other messages, which this stub never calls.
                    Call(b, "Update");
                }
            }
            foreach (var d in delayed.ToArray())
            {
                delayed.Remove(d);
                if (d.Value - Time.deltaTime > 0)
                {
                    delayed.Add(new KeyValuePair<Object, float>(d.Key, d.Value - Time.deltaTime));
                }
                else
                {
                    Mark(d.Key);
                }
            }
            Sweep();
            // A LoadScene waits behind an async load until that one has activated.
            int? next = null;
            if (async != null)
            {
                if (async.progress >= 0.9f && async.allowSceneActivation)
                {
                    next = async.scene;
                    async = null;
                }
                else
                {
                    // Progress climbs by a fixed 0.1 each frame, so an async load reaches its 0.9
                    // hold after nine frames; in Unity progress follows the real loading work.
                    async.progress = Math.Min(0.9f, async.progress + 0.1f);
                }
            }
            else if (load != null)
            {
                next = load;
                load = null;
            }
            if (next != null)
            {
                // Every object goes on a load, as with LoadSceneMode.Single, but nothing here can
                // keep an object the way Unity's DontDestroyOnLoad does.
                foreach (var o in objects.ToArray())
                {
                    Mark(o);
                }
                Sweep();
                scene = next.Value;
                delayed.Clear();
            }
            Input.down.Clear();
        }

        static MonoBehaviour[] Running()
        {
            return components.OfType<MonoBehaviour>().ToArray();
        }

        static bool Runs(MonoBehaviour b)
        {
            return b.enabled && b.awoken && b.gameObject.activeInHierarchy;
        }

        internal static void Awake(GameObject o)
        {
            if (!o.activeInHierarchy)
            {
                return;
            }
            foreach (var c in o.components.ToArray())
            {
                if (c is MonoBehaviour b && !b.awoken)
                {
                    b.awoken = true;
                    Call(b, "Awake");
                }
            }
            foreach (var child in o.transform.children.ToArray())
            {
                Awake(child.gameObject);
            }
        }

        internal static void Call(MonoBehaviour b, string message)
        {
            var method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            method?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        // Destroy is deferred: a marked object still gets this frame's Update and goes at the end of it.
        internal static void Mark(Object obj)
        {
            if (obj is null || obj.gone || obj.destroying)
            {
                return;
            }
            obj.destroying = true;
            marked.Add(obj);
            if (obj is GameObject o)
            {
                o.components.ForEach(Mark);
                o.transform.children.ForEach(child => Mark(child.gameObject));
            }
        }

        static void Sweep()
        {
            foreach (var obj in marked)
            {
                obj.gone = true;
                if (obj is GameObject o)
                {
                    objects.Remove(o);
                    o.transform.SetParent(null);
                }
                else if (obj is Component c)
                {
                    components.Remove(c);
                    c.gameObject.components.Remove(c);
                }
            }
            marked.Clear();
        }
    }
}
