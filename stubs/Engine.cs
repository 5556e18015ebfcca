// Stand-in for the Unity engine's player loop. A scene is a list of scripts, each on its own
// GameObject; the fields the Unity scene would fill get blank placeholders. Game time moves by a
// fixed step per frame, not by the wall clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using TMPro;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        public const int FrameMilliseconds = 100;

        /// <summary>
        /// The build's scenes by build index, each the scripts it holds.
        /// </summary>
        static List<Type[]> buildScenes;
        public static int Scene;
        public static List<MonoBehaviour> Scripts = new List<MonoBehaviour>();
        /// <summary>
        /// The placeholders of the running scene, in the order their fields were filled.
        /// </summary>
        public static List<GameObject> Objects = new List<GameObject>();

        static int frameCount;
        /// <summary>
        /// True while the app is in the background: no frames run.
        /// </summary>
        static bool paused;
        static List<MonoBehaviour> started = new List<MonoBehaviour>();
        static List<Routine> routines = new List<Routine>();
        static AsyncOperation loading;
        static int loadingScene;
        static bool activating;

        class Routine
        {
            public IEnumerator steps;
            public int frame;
            public long time;
        }

        static long Now()
        {
            return (long)frameCount * FrameMilliseconds;
        }

        public static void Boot(List<Type[]> scenes)
        {
            buildScenes = scenes;
            PlayerPrefs.Load();
            paused = false;
            loading = null;
            activating = false;
            LoadScene(0);
        }

        /// <summary>
        /// Ends the running scene with its scripts and coroutines, builds the new one and calls
        /// Awake of each script; Start follows before its first Update.
        /// </summary>
        static void LoadScene(int index)
        {
            Scene = index;
            Scripts.Clear();
            Objects.Clear();
            started.Clear();
            routines.Clear();
            foreach (Type type in buildScenes[index])
            {
                MonoBehaviour script = (MonoBehaviour)new GameObject(type.Name).AddComponent(type);
                Fill(script);
                Scripts.Add(script);
            }
            foreach (MonoBehaviour script in Scripts)
            {
                Send(script, "Awake");
            }
        }

        /// <summary>
        /// Progress rises by the end of each frame to 0.9; a frame later the next frame starts by
        /// replacing the scene.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(int index)
        {
            loading = new AsyncOperation();
            loadingScene = index;
            return loading;
        }

        public static void Frame()
        {
            if (paused)
            {
                return;
            }
            frameCount++;
            if (activating)
            {
                activating = false;
                AsyncOperation done = loading;
                loading = null;
                LoadScene(loadingScene);
                done.isDone = true;
            }
            foreach (MonoBehaviour script in Scripts.ToArray())
            {
                if (!started.Contains(script))
                {
                    started.Add(script);
                    Send(script, "Start");
                }
            }
            foreach (MonoBehaviour script in Scripts.ToArray())
            {
                Send(script, "Update");
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (frameCount >= routine.frame && Now() >= routine.time && !Step(routine))
                {
                    routines.Remove(routine);
                }
            }
            foreach (MonoBehaviour script in Scripts.ToArray())
            {
                Send(script, "LateUpdate");
            }
            if (loading != null)
            {
                activating = loading.progress >= 0.9f;
                loading.progress = Math.Min(0.9f, loading.progress + 0.3f);
            }
        }

        /// <summary>
        /// The app goes to the background or comes back. As in Unity, one more frame runs after
        /// OnApplicationPause(true), then none until the app comes back.
        /// </summary>
        public static void Pause(bool pause)
        {
            if (pause == paused)
            {
                return;
            }
            foreach (MonoBehaviour script in Scripts.ToArray())
            {
                Send(script, "OnApplicationPause", pause);
            }
            if (pause)
            {
                Frame();
            }
            paused = pause;
        }

        public static void StartCoroutine(IEnumerator steps)
        {
            Routine routine = new Routine { steps = steps };
            if (Step(routine))
            {
                routines.Add(routine);
            }
        }

        /// <summary>
        /// Runs a coroutine to its next yield and sets when it resumes: `yield return null` the next
        /// frame, WaitForSeconds once that much game time has passed.
        /// </summary>
        static bool Step(Routine routine)
        {
            if (!routine.steps.MoveNext())
            {
                return false;
            }
            routine.frame = frameCount + 1;
            routine.time = 0;
            if (routine.steps.Current is WaitForSeconds wait)
            {
                routine.time = Now() + (long)Math.Round(wait.seconds * 1000);
            }
            return true;
        }

        static void Send(MonoBehaviour script, string name, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                Invoke(script, method, args);
            }
        }

        /// <summary>
        /// As in Unity, an exception in a script is logged and the frame goes on.
        /// </summary>
        public static void Invoke(MonoBehaviour script, MethodInfo method, params object[] args)
        {
            try
            {
                method.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(script.GetType().Name + "." + method.Name + ": " + e.InnerException);
            }
        }

        /// <summary>
        /// Gives every null GameObject, Image, TextMeshProUGUI and Sprite field of the script, and
        /// every null element of such arrays, a blank placeholder named after the script and field.
        /// </summary>
        static void Fill(MonoBehaviour script)
        {
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                string name = script.GetType().Name + "." + field.Name;
                if (field.FieldType.IsArray && field.GetValue(script) is Array array)
                {
                    for (int i = 0; i < array.Length; i++)
                    {
                        if (array.GetValue(i) == null)
                        {
                            array.SetValue(Placeholder(field.FieldType.GetElementType(), name + "[" + i + "]"), i);
                        }
                    }
                }
                else if (field.GetValue(script) == null)
                {
                    field.SetValue(script, Placeholder(field.FieldType, name));
                }
            }
        }

        /// <summary>
        /// A new GameObject carries an Image, as the scene's UI objects do; null for types the scene
        /// does not fill.
        /// </summary>
        static object Placeholder(Type type, string name)
        {
            if (type == typeof(Sprite))
            {
                return new Sprite { name = name };
            }
            if (type != typeof(GameObject) && type != typeof(Image) && type != typeof(TextMeshProUGUI))
            {
                return null;
            }
            GameObject placeholder = new GameObject(name);
            Objects.Add(placeholder);
            Component component = placeholder.AddComponent(type == typeof(GameObject) ? typeof(Image) : type);
            return type == typeof(GameObject) ? placeholder : component;
        }
    }
}
