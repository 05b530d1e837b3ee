using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test builds its scene in a fresh world, as the editor would, and plays it.</summary>
public abstract class Sahne
{
    protected Sahne()
    {
        World.Reset();
        anahtaral.TR = anahtaral.EN = move.itstr = move.itsen = false;
        UserInput.sensitivity = 10;
    }

    protected static T Add<T>(string name, string tag = "Untagged") where T : Component
    {
        return new GameObject(name) { tag = tag }.AddComponent<T>();
    }

    protected static BoxCollider Box(string name, string tag, Vector3 at, int layer = 0)
    {
        BoxCollider box = Add<BoxCollider>(name, tag);
        box.transform.position = at;
        box.gameObject.layer = layer;
        return box;
    }

    /// <summary>Gives the script's object a trigger around the origin.</summary>
    protected static T Tetik<T>(T script) where T : Component
    {
        script.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        return script;
    }

    /// <summary>Fills the script's empty references as a scene would; layer masks see layer 8.</summary>
    protected static T Wire<T>(T script) where T : Component
    {
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type t = f.FieldType;
            object value = t == typeof(LayerMask) ? (LayerMask)(1 << 8)
                : f.GetValue(script) != null ? null
                : t == typeof(GameObject) ? new GameObject(f.Name)
                : t == typeof(AudioClip) ? new AudioClip(f.Name, 1)
                : typeof(Component).IsAssignableFrom(t) ? new GameObject(f.Name).AddComponent(t) : null;
            if (value != null)
            {
                f.SetValue(script, value);
            }
        }
        return script;
    }

    /// <summary>The main camera at the origin looking along z at a box with that tag on layer 8,
    /// past an untagged box on layer 0.</summary>
    protected static Camera Look(string tag)
    {
        Box("seen", tag, new Vector3(0, 0, 5), 8);
        Box("glass", "Untagged", new Vector3(0, 0, 2));
        return Add<Camera>("main", "MainCamera");
    }

    /// <summary>The Player with its flashlight script and three lights.</summary>
    protected static feneryak Fener()
    {
        feneryak fener = Wire(Add<AudioSource>("Player", "Player").gameObject.AddComponent<feneryak>());
        foreach (GameObject l in new[] { fener.l1, fener.l2, fener.l3 })
        {
            l.AddComponent<Light>().enabled = false;
        }
        return fener;
    }

    protected static void Press(string button, float seconds = 0.02f)
    {
        Input.Press(button);
        World.Run(seconds);
    }

    protected static void Turn(Component c, float yaw)
    {
        c.transform.rotation = Quaternion.Euler(new Vector3(0, yaw, 0));
    }
}
