// Stand-in for the Unity engine, not the engine: objects and components as far as the game's
// scripts use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// This stub has no == overload, so a destroyed object here is not equal to null, as it is in
    /// Unity.
    /// </summary>
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj != null)
            {
                World.doomed.Add(obj);
            }
        }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// Takes any string, unlike Unity, which throws when a tag not defined in the project is
        /// set.
        /// </summary>
        public string tag = "Untagged";
        public int layer;
        /// <summary>
        /// This is the object's own flag only, so unlike in Unity an inactive parent does not hide
        /// its children.
        /// </summary>
        public bool active = true;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            World.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(required.type) == null)
                {
                    AddComponent(required.type);
                }
            }
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour script && active)
            {
                World.Send(script, "Awake");
                World.Send(script, "OnEnable");
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        /// <summary>Looks at its own object first, then up the parents.</summary>
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return default;
        }

        public static GameObject Find(string name)
        {
            // Matches whole names only, while Unity also reads a name containing '/' as a path
            // through the hierarchy.
            return World.objects.FirstOrDefault(o => o.active && o.name == name);
        }

        public static GameObject FindWithTag(string tag)
        {
            return World.objects.FirstOrDefault(o => o.active && o.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }
    }

    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get => on;
            set
            {
                // Turning off sends no OnDisable here, unlike Unity.
                bool turnedOn = value && !on;
                on = value;
                if (turnedOn && this is MonoBehaviour script && gameObject.active)
                {
                    World.Send(script, "OnEnable");
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            World.Later(this, Time.time + time, () => World.Send(this, methodName));
        }

        /// <summary>Runs to its first yield at once.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            World.Resume(this, routine);
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        /// <summary>
        /// Setting this field keeps the local values and moves the object in the world, while
        /// Unity's parent setter keeps the world position.
        /// </summary>
        public Transform parent;

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public Vector3 forward => rotation * new Vector3(0, 0, 1);

        public void Translate(Vector3 translation, Space relativeTo = Space.Self)
        {
            position += relativeTo == Space.World ? translation : rotation * translation;
        }

        public void Translate(float x, float y, float z)
        {
            Translate(new Vector3(x, y, z));
        }

        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
        {
            rotation = relativeTo == Space.World ? Quaternion.Euler(eulers) * rotation : rotation * Quaternion.Euler(eulers);
        }
    }

    public enum Space
    {
        World,
        Self
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type type;

        public RequireComponent(Type type)
        {
            this.type = type;
        }
    }

    public abstract class PropertyAttribute : Attribute
    {
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
