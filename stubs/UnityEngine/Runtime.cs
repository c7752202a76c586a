// A plain stand-in for the Unity engine, written from how src/ calls it; not the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        // The frame's length times the time scale.
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
    }

    public enum KeyCode { None = 0, Space = 32 }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>
        /// Unity smooths keyboard axes by its input settings, but this stub returns the set value
        /// at once, or 0 when none is set.
        /// </summary>
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0f;
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void LogWarning(object message) => Console.Error.WriteLine("warning: " + message);
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// In this stub isPlaying stays true until Stop; in Unity it turns false once a non-looping
        /// clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public class Canvas : Behaviour { }

    public static class Application
    {
        public static void Quit() => Host.QuitRequested = true;
    }
}
