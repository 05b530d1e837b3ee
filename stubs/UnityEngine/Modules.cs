// Stand-in for the Unity engine, not the engine: the UI, event, navigation and scene modules as far
// as the game's scripts use them. No path is found and no scene is loaded.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            listeners.ForEach(call => call());
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Slider : Behaviour
    {
        public float value;
    }

    /// <summary>A click is onClick.Invoke().</summary>
    public class Button : Behaviour
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public Vector3 destination;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene last asked for, for whoever plays the engine.</summary>
        public static string asked { get; internal set; }

        public static void LoadScene(string sceneName)
        {
            asked = sceneName;
        }
    }
}
