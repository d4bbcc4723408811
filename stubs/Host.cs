// A stand-in for the Unity engine: the host's part (the frame loop and the live objects),
// time, input, saved preferences, scenes and the application. A loaded scene is recorded, not opened.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object obj, float time)> destroys = new List<(Object, float)>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float time)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
        const float FixedStep = 0.02f;
        internal static float fixedRemainder;

        // Runs one frame of the given length, as the engine does: physics steps of a fixed length
        // run as many times as the time since the last one holds, which may be none.
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (var script in Scripts().Where(s => !s.started))
            {
                script.started = true;
                script.Call("Start");
            }
            for (fixedRemainder += deltaTime; fixedRemainder >= FixedStep; fixedRemainder -= FixedStep)
                foreach (var script in Scripts())
                    script.Call("FixedUpdate");
            foreach (var script in Scripts())
                script.Call("Update");
            // A routine whose object was only deactivated still resumes here, while Unity stops an
            // object's coroutines when it is deactivated.
            foreach (var due in routines.Where(r => r.time <= Time.time).ToArray())
            {
                routines.Remove(due);
                if (objects.Contains(due.owner.gameObject))
                    Resume(due.owner, due.routine);
            }
            foreach (var due in destroys.Where(d => d.time <= Time.time).ToArray())
            {
                destroys.Remove(due);
                Object.Destroy(due.obj);
            }
            Input.keysDown.Clear();
            Input.mouseButtonsDown.Clear();
        }

        internal static IEnumerable<MonoBehaviour> Scripts() => objects.ToArray()
            .Where(g => g.activeSelf && objects.Contains(g))
            .SelectMany(g => g.components.OfType<MonoBehaviour>().ToArray());

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    // Answered from what the example or a test sets; a key or button press lasts one frame.
    public static class Input
    {
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static readonly HashSet<string> keysDown = new HashSet<string>();
        public static readonly HashSet<int> mouseButtonsDown = new HashSet<int>();

        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

        public static bool GetKeyDown(string name) => keysDown.Contains(name);

        public static bool GetMouseButtonDown(int button) => mouseButtonsDown.Contains(button);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in this dictionary and are lost when the process ends, unlike Unity,
        /// which keeps them on disk between runs.
        /// </summary>
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static void SetInt(string key, int value) => values[key] = value;

        public static int GetInt(string key) => values.GetValueOrDefault(key) is int value ? value : 0;

        public static void SetFloat(string key, float value) => values[key] = value;

        public static float GetFloat(string key) => values.GetValueOrDefault(key) is float value ? value : 0;

        public static void DeleteAll() => values.Clear();
    }

    public static class Application
    {
        public static event Action quitting;

        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);

        /// <summary>
        /// The program keeps running after this, unlike a Unity player, which closes.
        /// </summary>
        public static void Quit()
        {
            foreach (var script in Host.Scripts())
                script.Call("OnApplicationQuit");
            quitting?.Invoke();
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Screen
    {
        public static int sleepTimeout = SleepTimeout.SystemSetting;
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogError(object message) => Console.Error.WriteLine(message);

        /// <summary>
        /// Draws nothing, where Unity draws the line in the editor's Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static Scene active;

        // The open scene's objects are unloaded and its physics steps start afresh; the new scene's are not in the project.
        public static void LoadScene(string sceneName)
        {
            Host.fixedRemainder = 0;
            // Every object is removed at once, while Unity finishes the load on the next frame.
            foreach (var gameObject in Host.objects.ToArray())
                Object.Destroy(gameObject);
            active = new Scene { name = sceneName };
        }

        public static Scene GetActiveScene() => active;
    }
}
