// Stand-in for the Unity engine's core types (UnityEngine) that the game's scripts call. Unity is
// not rebuilt here: these types hold what the scripts read and write, and Engine.cs runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// The first step runs at once; the engine resumes the rest in later frames.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(routine);
        }
    }

    public class GameObject
    {
        public string name;
        public bool activeSelf { get; private set; } = true;
        List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }
    }

    public class Sprite
    {
        public string name;
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AsyncOperation
    {
        public float progress;
        public bool isDone;
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        /// <summary>
        /// The upper bound is excluded, as in Unity's int overload.
        /// </summary>
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    public static class Application
    {
        /// <summary>
        /// No browser runs here, so the address is printed.
        /// </summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("link opened: " + url);
        }
    }

    /// <summary>
    /// Kept in memory and written to disk by Save: to the file named by the environment variable
    /// PLAYERPREFS_FILE, or PlayerPrefs.json in the working folder. Unity also writes on a normal
    /// quit, which a phone seldom gives an app in the background; here the app always ends as if
    /// killed, and each start reads the file again.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> prefs = new Dictionary<string, string>();

        static string FilePath()
        {
            return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.json";
        }

        internal static void Load()
        {
            prefs = new Dictionary<string, string>();
            if (File.Exists(FilePath()))
            {
                prefs = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FilePath()));
            }
        }

        public static bool HasKey(string key)
        {
            return prefs.ContainsKey(key);
        }

        public static string GetString(string key)
        {
            return prefs.TryGetValue(key, out string value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            prefs[key] = value;
        }

        public static void Save()
        {
            File.WriteAllText(FilePath(), JsonConvert.SerializeObject(prefs));
        }
    }

    /// <summary>
    /// Public fields to and from JSON. A field missing from the JSON keeps the value the new object
    /// is built with.
    /// </summary>
    public static class JsonUtility
    {
        public static string ToJson(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static T FromJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
