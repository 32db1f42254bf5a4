// Stand-in for the Unity engine: a host that no registry serves, so it is not rebuilt. It holds
// only the members that src/ calls, each doing the plain thing, so that the example in example/
// can play the engine's part and read back what the scripts did. Not a game feature.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        public string tag;
        public bool activeSelf = true;
        public GameObject gameObject => this;
        public void SetActive(bool value) => activeSelf = value;
    }

    public class Component
    {
        public GameObject gameObject = new GameObject();
        public string tag => gameObject.tag;
    }

    public class MonoBehaviour : Component { }

    public class Collider : Component { }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Application
    {
        /// <summary>The scene last asked for, until the host loads it.</summary>
        public static string requestedLevel;
        public static bool quitRequested;
        public static void LoadLevel(string name) => requestedLevel = name;
        public static void Quit() => quitRequested = true;
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        /// <summary>The key that is down this frame.</summary>
        public static KeyCode down;
        public static bool GetKeyDown(KeyCode key) => key == down;
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Mathf
    {
        public static float Round(float f) => (float)Math.Round(f);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public enum QualityLevel { Fastest, Fast, Simple }

    public static class QualitySettings
    {
        public static QualityLevel currentLevel;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

// Only named in using lines; nothing in them is called.
namespace UnityEngine.SceneManagement { }

// The engine's tweening library, also not served by any registry.
namespace DG.Tweening { }
