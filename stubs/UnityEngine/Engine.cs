// Stand-in for the Unity engine's host side (Unity is not here and is not rebuilt): the loaded
// scene's objects, the build order, and a frame loop at a fixed step that calls Start, Update
// and FixedUpdate, runs due Invokes and coroutines on scaled time, and loads scenes at the end
// of a frame. The example program drives it; the scripts never call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameStep = 1f / 30f;
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static List<GameObject> objects = new List<GameObject>();
        static List<(string name, Action build)> buildOrder = new List<(string, Action)>();
        static List<(float due, Action run)> timers = new List<(float, Action)>();
        static string pendingScene;

        public static IReadOnlyList<GameObject> Objects { get { return objects; } }
        public static bool Quitting { get; internal set; }

        internal static void Register(GameObject gameObject) { objects.Add(gameObject); }

        public static void AddScene(string name, Action build) { buildOrder.Add((name, build)); }

        public static void LoadScene(int index) { LoadScene(buildOrder[index].name); }

        public static void LoadScene(string name)
        {
            var scene = buildOrder.FirstOrDefault(s => s.name == name);
            if (scene.build == null)
            {
                Debug.Log("Scene '" + name + "' couldn't be loaded: it is not in the build order");
                return;
            }
            objects = new List<GameObject>();
            timers.Clear();
            Debug.Log("scene " + name);
            scene.build();
        }

        internal static void RequestScene(string name) { pendingScene = name; }
        internal static string SceneAt(int index) { return buildOrder[index].name; }

        // Input for the next frame only.
        public static void Press(Vector3 at) { Input.held = true; Input.mousePosition = at; }
        public static void Release(Vector3 at) { Input.up = true; Input.mousePosition = at; }
        public static void Hold(KeyCode key) { Input.key = key; }

        public static void Run(float seconds)
        {
            for (int frame = (int)Math.Round(seconds / FrameStep); frame > 0 && !Quitting; frame--)
                Frame();
        }

        /// <summary>One frame; before runs first, as a UI event does ahead of the scripts' Update.</summary>
        public static void Frame(Action before = null)
        {
            Time.deltaTime = FrameStep * Time.timeScale;
            Time.time += Time.deltaTime;
            before?.Invoke();
            var behaviours = objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start", false);
            }
            behaviours.ForEach(b => Call(b, "Update", false));
            behaviours.ForEach(b => Call(b, "FixedUpdate", false));
            var due = timers.Where(t => t.due <= Time.time).OrderBy(t => t.due).ToList();
            timers.RemoveAll(due.Contains);
            due.ForEach(t => t.run());
            Input.held = Input.up = false;
            Input.key = KeyCode.None;
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                LoadScene(name);
            }
        }

        internal static void Schedule(float delay, Action run) { timers.Add((Time.time + delay, run)); }

        internal static void Step(IEnumerator routine)
        {
            if (!routine.MoveNext())
                return;
            var wait = routine.Current as WaitForSeconds;
            Schedule(wait == null ? 0f : wait.seconds, () => Step(routine));
        }

        internal static void Call(MonoBehaviour behaviour, string method, bool logMissing)
        {
            var info = behaviour.GetType().GetMethod(method, Any, Type.EmptyTypes);
            if (info != null)
                info.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
            else if (logMissing)
                Debug.Log("Trying to Invoke method: " + behaviour.GetType().Name + "." + method + " couldn't be called.");
        }
    }
}
