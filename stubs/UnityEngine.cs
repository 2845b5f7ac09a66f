// Stand-in for the Unity engine (UnityEngine), which can't run here: only the members that the
// scripts call. Adding a component runs its Awake and Start as the engine would; there are no
// scenes, frames or rendering. PlayerPrefs saves to one file in the working directory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
        }

        // There are no scenes to load, so every object already outlives them.
        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// Creates the component on this GameObject, runs its Awake and then, unless Awake destroyed
        /// the GameObject, its Start.
        /// </summary>
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            component.gameObject = this;
            Run(component, "Awake");
            if (!destroyed)
            {
                Run(component, "Start");
            }
            return component;
        }

        static void Run(MonoBehaviour component, string message)
        {
            MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                method.Invoke(component, null);
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum RuntimePlatform { OSXPlayer, IPhonePlayer, LinuxPlayer }

    public enum SystemLanguage { English, Vietnamese }

    /// <summary>
    /// Fields, not read-only properties, so that a caller can play another device.
    /// </summary>
    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static string identifier = "org.example.standin";
        public static SystemLanguage systemLanguage = SystemLanguage.English;
    }

    public struct Vector4
    {
        public float x, y, z, w;

        public Vector4(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }
    }

    public static class PlayerPrefs
    {
        public const string file = "PlayerPrefs.txt";
        static readonly SortedDictionary<string, string> values = new SortedDictionary<string, string>(StringComparer.Ordinal);

        public static void SetInt(string key, int value)
        {
            values[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        /// <summary>
        /// Writes every key and value, one a line, replacing the last save.
        /// </summary>
        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in values)
            {
                lines.Add(pair.Key + "=" + pair.Value);
            }
            File.WriteAllLines(file, lines);
        }
    }
}

// Only their using lines are in the scripts: DOTween's namespace and two of the engine's.
namespace DG.Tweening { }
namespace UnityEngine.SceneManagement { }
namespace UnityEngine.UI { }
