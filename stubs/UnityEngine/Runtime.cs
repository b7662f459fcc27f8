// Stand-in for Unity's runtime services (Unity is not here and is not rebuilt): Time, Input,
// Debug (the console is standard output), PlayerPrefs (kept in memory, read from and written
// back to a file that the host names), Application and SceneManager.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public enum KeyCode { None = 0, Escape = 27 }

    public static class Input
    {
        internal static bool held, up;
        internal static KeyCode key;

        public static Vector3 mousePosition { get; internal set; }
        public static bool GetMouseButton(int button) { return button == 0 && held; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
        public static bool GetKey(KeyCode key) { return key != KeyCode.None && key == Input.key; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> values = new Dictionary<string, int>();
        static string file;

        public static int GetInt(string key) { return values.TryGetValue(key, out int value) ? value : 0; }
        public static void SetInt(string key, int value) { values[key] = value; }

        /// <summary>Host side: reads the saved values from file (if it exists) and saves back there.</summary>
        public static void Load(string path)
        {
            file = path;
            if (File.Exists(path))
                values = File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
        }

        public static void Save()
        {
            if (file != null)
                File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            PlayerPrefs.Save();
            Engine.Quitting = true;
            Debug.Log("application quit");
        }

        public static void OpenURL(string url) { Debug.Log("open " + url); }

        public static void LoadLevel(int index) { Engine.RequestScene(Engine.SceneAt(index)); }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Engine.RequestScene(sceneName); }
    }
}
