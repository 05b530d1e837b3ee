// Stand-in for the Unity engine, not the engine: what would be drawn, played or animated. Nothing
// is rendered or heard; each part keeps the state the game's scripts set and read.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class MeshRenderer : Behaviour
    {
    }

    public class SkinnedMeshRenderer : Behaviour
    {
    }

    public class Light : Behaviour
    {
    }

    public class GUITexture : Behaviour
    {
    }

    public class Canvas : Behaviour
    {
    }

    public static class ScreenCapture
    {
        /// <summary>Writes a blank 1x1 PNG as a placeholder for the picture.</summary>
        public static void CaptureScreenshot(string filename, int superSize)
        {
            File.WriteAllBytes(filename, Convert.FromHexString(
                "89504E470D0A1A0A0000000D49484452000000010000000108000000003A7E9B55"
                + "0000000A49444154789C636000000002000148AFA4710000000049454E44AE426082"));
        }
    }

    public class AudioClip : Object
    {
        public float length;

        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        /// <summary>Every clip it has started, for whoever plays the engine.</summary>
        public readonly List<AudioClip> played = new List<AudioClip>();
        float until;

        public bool isPlaying => Time.time < until;

        public void Play()
        {
            Sound(clip);
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Sound(clip);
        }

        void Sound(AudioClip sound)
        {
            if (sound != null)
            {
                played.Add(sound);
                until = Math.Max(until, Time.time + sound.length);
            }
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }
    }

    public class Animation : Behaviour
    {
        string playing;

        public void Play(string animation)
        {
            playing = animation;
        }

        public bool IsPlaying(string name)
        {
            return playing == name;
        }
    }
}
