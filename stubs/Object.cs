// Stand-in for the engine's object model, written from the scripts' calls (not the engine's code):
// objects, game objects, components, behaviours and transforms.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroying, gone;

        public static void Destroy(Object obj)
        {
            Engine.Mark(obj);
        }

        public static void Destroy(Object obj, float t)
        {
            Engine.delayed.Add(new KeyValuePair<Object, float>(obj, t));
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (var c in Engine.components)
            {
                if (c is T found && c.gameObject.activeInHierarchy)
                {
                    return found;
                }
            }
            return null;
        }

        // A destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            return Alive(a) ? ReferenceEquals(a, b) : !Alive(b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object o && this == o;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        static bool Alive(Object o)
        {
            return !(o is null) && !o.gone;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        /// <summary>
        /// Starts null here; in Unity a new object's tag is "Untagged".
        /// </summary>
        public string tag;

        public GameObject(string name, params Type[] components)
        {
            Engine.objects.Add(this);
            AddComponent(typeof(Transform));
            foreach (var type in components)
            {
                AddComponent(type);
            }
        }

        public Transform transform { get; private set; }

        public bool activeSelf
        {
            get { return active; }
        }

        internal bool activeInHierarchy
        {
            get { return active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
            // Only Awake is run; Unity also sends OnEnable or OnDisable when the active state
            // changes, and neither this nor setting enabled sends them here.
            Engine.Awake(this);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (components.Find(c => required.type.IsInstanceOfType(c)) == null)
                {
                    AddComponent(required.type);
                }
            }
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            // A RectTransform takes the place of the plain Transform.
            if (component is Transform t)
            {
                components.Remove(transform);
                Engine.components.Remove(transform);
                transform = t;
            }
            components.Add(component);
            Engine.components.Add(component);
            Engine.Awake(this);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (var c in components)
            {
                if (c is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        public T GetComponentInChildren<T>()
        {
            var found = GetComponent<T>();
            foreach (var child in transform.children)
            {
                if (found != null)
                {
                    break;
                }
                // Inactive children are searched too; Unity's GetComponentInChildren skips
                // inactive objects unless asked to include them.
                found = child.gameObject.GetComponentInChildren<T>();
            }
            return found;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined just finds nothing here; Unity throws for it.
            return Engine.objects.Find(o => o.tag == tag && o.activeInHierarchy);
        }

        public void SendMessage(string methodName)
        {
            foreach (var c in components.ToArray())
            {
                if (c is MonoBehaviour b && !b.destroying)
                {
                    Engine.Call(b, methodName);
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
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
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
    }

    public class Transform : Component
    {
        internal Transform parent;
        internal readonly List<Transform> children = new List<Transform>();

        /// <summary>
        /// A plain stored value: moving or turning a parent leaves its children's position and
        /// rotation as they were, unlike Unity.
        /// </summary>
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;

        public Quaternion localRotation
        {
            get { return parent is null ? rotation : Quaternion.Multiply(Quaternion.Inverse(parent.rotation), rotation); }
        }

        // Turns by Euler degrees in local space.
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation = Quaternion.Multiply(rotation, Quaternion.Euler(xAngle, yAngle, zAngle));
        }

        public void SetParent(Transform p)
        {
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
        }
    }

    public class RectTransform : Transform
    {
    }
}
