// Stand-in for Unity's engine: sound, animation, input, time, log and application calls, as the
// game's scripts use them. Sounds and logs are written to standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class Sprite : Object { }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            if (clip != null && !AudioListener.pause) Console.WriteLine("sound " + clip.name);
        }
    }

    public class AudioListener : Behaviour
    {
        public static bool pause;
    }

    public class Animator : Behaviour
    {
        // The state last played, for the host to read back.
        public string state { get; private set; }

        public void Play(string stateName)
        {
            state = stateName;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode { Space, Escape, Z, LeftAlt, LeftArrow, RightArrow, UpArrow, DownArrow }

    public static class Input
    {
        static HashSet<KeyCode> next = new HashSet<KeyCode>(), held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();

        // The host's part: the keys held from the next frame on.
        public static void SetKeys(params KeyCode[] keys) => next = new HashSet<KeyCode>(keys);

        internal static void NextFrame()
        {
            before = held;
            held = next;
        }

        public static bool GetKey(KeyCode key) => held.Contains(key);

        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);

        public static bool GetButtonDown(string buttonName) => buttonName == "Fire2" && GetKeyDown(KeyCode.LeftAlt);

        public static float GetAxisRaw(string axisName)
        {
            return axisName == "Horizontal" ? Axis(KeyCode.RightArrow, KeyCode.LeftArrow)
                : axisName == "Vertical" ? Axis(KeyCode.UpArrow, KeyCode.DownArrow) : 0;
        }

        static float Axis(KeyCode plus, KeyCode minus) => (GetKey(plus) ? 1 : 0) - (GetKey(minus) ? 1 : 0);
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit() => quitting?.Invoke();
    }
}
