// Stand-in for the Unity engine (not Unity): time, input, saved preferences, the application,
// the screen and the log. Input comes from the host through Engine; what Unity would show is printed.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time => (float)Engine.time;

        public static float deltaTime => Engine.deltaTime;

        public static float timeScale
        {
            get => Engine.timeScale;
            set
            {
                if (value == Engine.timeScale)
                    return;
                Engine.timeScale = value;
                Engine.Print("Time.timeScale " + value);
            }
        }
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled,
    }

    public enum KeyCode
    {
        /// <summary>
        /// Only Escape exists here, while Unity's KeyCode has a member for every key.
        /// </summary>
        Escape = 27,
    }

    public struct Touch
    {
        public Touch(TouchPhase phase, Vector2 position, Vector2 deltaPosition)
        {
            this.phase = phase;
            this.position = position;
            this.deltaPosition = deltaPosition;
        }

        public TouchPhase phase { get; }

        public Vector2 position { get; }

        public Vector2 deltaPosition { get; }
    }

    public static class Input
    {
        public static int touchCount => Engine.Touches.Count;

        public static Touch[] touches => Engine.Touches.ToArray();

        // Unity's touch mouse simulation: a touch that begins is mouse button 0 going down.
        public static bool GetMouseButtonDown(int button) => button == 0 && Engine.Touches.Any(t => t.phase == TouchPhase.Began);

        public static Vector3 mousePosition => Engine.mousePosition;

        public static float GetAxis(string axisName) => Engine.Axes.TryGetValue(axisName, out var value) ? value : 0;

        public static bool GetKeyDown(KeyCode key) => Engine.Keys.Contains(key);

        public static Vector3 acceleration => Engine.Acceleration;
    }

    // Kept in a file in the working folder, so a value survives a restart.
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        internal static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => GetInt(key, 0);

        public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out var value) ? value : defaultValue;

        public static void SetInt(string key, int value)
        {
            if (Values.TryGetValue(key, out var old) && old == value)
                return;
            Values[key] = value;
            Save();
            Engine.Print("PlayerPrefs " + key + " = " + value);
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        static void Save() => File.WriteAllLines(FileName, Values.Select(p => p.Key + "=" + p.Value));
    }

    public static class Application
    {
        public static string loadedLevelName => Engine.Level;

        public static void LoadLevel(string name) => Engine.pendingLevel = name;

        public static void Quit()
        {
            Engine.Quit = true;
            Engine.Print("Quit");
        }

        public static void OpenURL(string url) => Engine.Print("OpenURL " + url);
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1366 by 768, while Unity reports the real screen or window size.
        /// </summary>
        public static int width => 1366;

        public static int height => 768;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print(message == null ? "Null" : message.ToString());
    }
}
