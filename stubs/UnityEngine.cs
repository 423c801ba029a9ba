// Stand-in for the Unity engine (UnityEngine), which can't be had here: only the members that
// the project's scripts call, plus the few that the host (example/) uses to play the engine's
// part. The GUI is drawn as text on standard output; the host presses keys and clicks buttons.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public class Object
    {
        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject : Object
    {
        private static readonly List<GameObject> all = new List<GameObject>();
        private readonly List<Component> components = new List<Component>();

        public string name;

        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(c => c is T);
        }

        /// <summary>
        /// The newest object of that name: a scene built later hides an older one.
        /// </summary>
        public static GameObject Find(string name)
        {
            return all.FindLast(o => o.name == name);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// Calls the method of that name, public or not, on each component; an exception is
        /// logged and the program goes on, as in the engine.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method == null)
                {
                    continue;
                }
                try
                {
                    method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
                }
                catch (TargetInvocationException e)
                {
                    Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
                }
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

    public enum KeyCode
    {
        Escape,
        Menu
    }

    public static class Input
    {
        /// <summary>
        /// Host: the key pressed in this frame, if any.
        /// </summary>
        public static KeyCode? pressedKey;

        public static bool GetKeyDown(KeyCode key)
        {
            return pressedKey == key;
        }
    }

    public enum RuntimePlatform
    {
        Android
    }

    public static class Application
    {
        public static RuntimePlatform platform { get; } = RuntimePlatform.Android;

        /// <summary>
        /// Host: set by Quit; the host stops.
        /// </summary>
        public static bool hasQuit;

        public static string persistentDataPath
        {
            get { return Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "PersistentData")).FullName; }
        }

        public static void Quit()
        {
            hasQuit = true;
            Debug.Log("Application.Quit");
        }

        public static void CaptureScreenshot(string filename)
        {
            Debug.Log("Application.CaptureScreenshot " + filename);
        }
    }

    public static class Screen
    {
        public static int width { get; } = 800;
    }

    public class GUILayoutOption
    {
    }

    public static class GUILayout
    {
        /// <summary>
        /// Host: the label of the button clicked in this frame, if any.
        /// </summary>
        public static string clickedButton;

        private static StringBuilder row;

        public static void BeginHorizontal()
        {
            row = new StringBuilder();
        }

        public static void EndHorizontal()
        {
            Console.WriteLine(row.ToString().TrimEnd());
            row = null;
        }

        public static bool Button(string text, params GUILayoutOption[] options)
        {
            Draw("[" + text + "]");
            return text == clickedButton;
        }

        public static void Label(string text, params GUILayoutOption[] options)
        {
            Draw(text);
        }

        public static GUILayoutOption Height(float height)
        {
            return new GUILayoutOption();
        }

        public static GUILayoutOption Width(float width)
        {
            return new GUILayoutOption();
        }

        private static void Draw(string text)
        {
            if (row == null)
            {
                Console.WriteLine(text);
            }
            else
            {
                row.Append(text).Append("  ");
            }
        }
    }
}
