// Stand-in for the Unity engine: only what the game's scripts call, so that they build and run without Unity.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public static class Resources
    {
        // Reads Resources/PATH.txt beside the program; null where there is none.
        public static T Load<T>(string path) where T : Object
        {
            // Unlike Unity, which loads assets built into the project's Resources folders, this
            // reads a plain text file and gives null for any T other than TextAsset.
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            if (!File.Exists(file))
                return null;
            return new TextAsset { text = File.ReadAllText(file) } as T;
        }

        public static void UnloadAsset(Object assetToUnload)
        {
            // A text read from a file holds nothing to release.
        }
    }

    public enum SystemLanguage
    {
        Chinese,
        ChineseSimplified,
        ChineseTraditional,
        English,
        French,
        German,
        Japanese,
        Korean,
        Spanish,
        Unknown
    }

    public static class Application
    {
        public static int targetFrameRate;

        public static SystemLanguage systemLanguage
        {
            get
            {
                // Taken from the first word of the current UI culture's English name, not the
                // device setting as in Unity; a name with no matching member gives Unknown.
                string name = CultureInfo.CurrentUICulture.EnglishName.Split(' ')[0];
                SystemLanguage language;
                return Enum.TryParse(name, out language) ? language : SystemLanguage.Unknown;
            }
        }
    }

    public static class Input
    {
        public static bool multiTouchEnabled;
    }

    public class MonoBehaviour : Object
    {
    }

    public class GameObject : Object
    {
        private const BindingFlags AnyInstanceMethod = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private List<MonoBehaviour> components = new List<MonoBehaviour>();

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            components.Add(component);
            MethodInfo awake = typeof(T).GetMethod("Awake", AnyInstanceMethod, null, Type.EmptyTypes, null);
            if (awake != null)
                awake.Invoke(component, null);
            return component;
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour component in components)
            {
                MethodInfo method = component.GetType().GetMethod(methodName, AnyInstanceMethod);
                if (method != null)
                    method.Invoke(component, new object[] { value });
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            System.Console.WriteLine("Loading scene " + sceneName);
        }

        public static void LoadSceneAsync(string sceneName)
        {
            System.Console.WriteLine("Loading scene " + sceneName + " in the background");
        }
    }
}
