// Stand-in for the Unity engine, not the engine: the frame loop that sends the scripts their
// messages, the clock and the input. Whoever plays the engine builds the objects, presses the
// input and calls World.Step once a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class World
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<Object> doomed = new HashSet<Object>();
        static readonly List<(float due, MonoBehaviour owner, Action run)> pending = new List<(float, MonoBehaviour, Action)>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        /// <summary>Empties the world and sets the clock back to 0.</summary>
        public static void Reset()
        {
            objects.Clear();
            doomed.Clear();
            pending.Clear();
            touching.Clear();
            Time.time = 0;
            Time.deltaTime = 0;
            Input.Clear();
            SceneManagement.SceneManager.asked = null;
        }

        /// <summary>Advances the world by one frame of the given length.</summary>
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (MonoBehaviour script in Running().Where(s => !s.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            // FixedUpdate runs exactly once per Step here, whatever deltaTime is, while Unity runs
            // it at fixedDeltaTime, zero or several times a frame.
            foreach (MonoBehaviour script in Running())
            {
                Send(script, "FixedUpdate");
            }
            Triggers();
            foreach (MonoBehaviour script in Running())
            {
                Send(script, "Update");
            }
            foreach (var due in pending.Where(p => p.due <= Time.time).OrderBy(p => p.due).ToList())
            {
                pending.Remove(due);
                // Only destruction drops a pending call here, while Unity also stops an object's
                // coroutines when the object is deactivated.
                if (!due.owner.destroyed)
                {
                    due.run();
                }
            }
            foreach (Object gone in doomed)
            {
                gone.destroyed = true;
                if (gone is GameObject g)
                {
                    objects.Remove(g);
                    g.components.ForEach(c => c.destroyed = true);
                }
                else if (gone is Component c)
                {
                    c.gameObject.components.Remove(c);
                }
            }
            doomed.Clear();
            Input.EndFrame();
        }

        /// <summary>Steps frames of the given length until that much game time has passed.</summary>
        public static void Run(float seconds, float deltaTime = 0.02f)
        {
            for (float end = Time.time + seconds; Time.time < end - deltaTime / 2;)
            {
                Step(deltaTime);
            }
        }

        static IEnumerable<MonoBehaviour> Running()
        {
            return objects.ToList().SelectMany(o => o.components.ToList()).OfType<MonoBehaviour>().Where(s => s.enabled && s.gameObject.active);
        }

        internal static List<Collider> Colliders()
        {
            return objects.Where(o => o.active).SelectMany(o => o.components).OfType<Collider>().Where(c => c.enabled).ToList();
        }

        static void Triggers()
        {
            List<Collider> colliders = Colliders();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    // Any overlap involving a trigger counts here, while Unity sends trigger
                    // messages only when one of the two has a Rigidbody.
                    if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && a.Overlaps(b))
                    {
                        now.Add((a, b));
                    }
                }
            }
            foreach (var pair in now)
            {
                Tell(pair, touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
            }
            foreach (var pair in touching.Where(p => !now.Contains(p) && colliders.Contains(p.Item1) && colliders.Contains(p.Item2)))
            {
                Tell(pair, "OnTriggerExit");
            }
            touching = now;
        }

        static void Tell((Collider a, Collider b) pair, string message)
        {
            foreach (MonoBehaviour script in pair.a.gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                Send(script, message, pair.b);
            }
            foreach (MonoBehaviour script in pair.b.gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                Send(script, message, pair.a);
            }
        }

        /// <summary>Calls the script's own method of that name, whatever its access.</summary>
        internal static void Send(MonoBehaviour script, string message, params object[] args)
        {
            for (Type type = script.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(message, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null && method.GetParameters().Length == args.Length)
                {
                    method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
                    return;
                }
            }
        }

        internal static void Later(MonoBehaviour owner, float due, Action run)
        {
            pending.Add((due, owner, run));
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                // A first yield of null from Start or Update resumes in this same Step, because
                // pending is read after Update, while Unity waits a frame.
                float wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
                Later(owner, Time.time + wait, () => Resume(owner, routine));
            }
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float fixedDeltaTime => 0.02f;
    }

    public enum KeyCode
    {
        Space = 32
    }

    /// <summary>What the devices would give; whoever plays the engine presses and holds.</summary>
    public static class Input
    {
        static readonly HashSet<string> pressed = new HashSet<string>();
        static readonly HashSet<string> held = new HashSet<string>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>Presses a button or key for the next frame.</summary>
        public static void Press(string name)
        {
            pressed.Add(name);
        }

        public static void Hold(string key, bool down)
        {
            if (down)
            {
                held.Add(key);
            }
            else
            {
                held.Remove(key);
            }
        }

        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        internal static void EndFrame()
        {
            pressed.Clear();
        }

        internal static void Clear()
        {
            pressed.Clear();
            held.Clear();
            axes.Clear();
        }

        public static bool GetButtonDown(string buttonName)
        {
            // A name that is not set up gives false here, while Unity throws ArgumentException for
            // a button missing from the Input Manager.
            return pressed.Contains(buttonName);
        }

        public static bool GetKeyDown(string name)
        {
            return pressed.Contains(name);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return GetKeyDown(key.ToString().ToLowerInvariant());
        }

        public static bool GetKey(string name)
        {
            return held.Contains(name) || pressed.Contains(name);
        }

        public static float GetAxis(string axisName)
        {
            // Gives the set value at once and 0 for an unknown axis, while Unity smooths key axes
            // and throws on unknown ones.
            return axes.TryGetValue(axisName, out float value) ? value : 0;
        }
    }
}
