// Stand-in for the Unity engine (not Unity): its host-facing side, which the example and the tests
// drive. It holds the scene, runs a frame as Unity does (Awake, Main, Start, Update, invokes,
// coroutines, then Destroy and LoadLevel at the end of the frame), takes each frame's input, and
// prints what Unity would show or play.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameLength = 1f / 60;
        const double Epsilon = 1e-6;

        // The input of the next frame, set by the host; touches and keys last one frame.
        public static readonly List<Touch> Touches = new List<Touch>();
        public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
        public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
        public static Vector3 Acceleration;
        public static string Level = "";
        public static bool Quit;
        public static readonly List<string> Printed = new List<string>();

        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static double time;
        internal static float deltaTime, timeScale = 1;
        internal static Vector3 mousePosition;
        internal static string pendingLevel;
        static int frame;
        static readonly Dictionary<Object, double> pendingDestroys = new Dictionary<Object, double>();
        static readonly List<Scheduled> invokes = new List<Scheduled>();
        static readonly List<Scheduled> coroutines = new List<Scheduled>();

        class Scheduled
        {
            public MonoBehaviour owner;
            public string method;
            public float rate;
            public IEnumerator routine;
            public double due;
            public int frame;
        }

        // Destroyed objects leave the scene at the end of the frame that destroys them.
        public static IEnumerable<GameObject> Objects => scene;

        public static void Reset()
        {
            scene.Clear();
            pendingDestroys.Clear();
            invokes.Clear();
            coroutines.Clear();
            Touches.Clear();
            Keys.Clear();
            Axes.Clear();
            Printed.Clear();
            Acceleration = Vector3.zero;
            mousePosition = Vector3.zero;
            time = deltaTime = frame = 0;
            timeScale = 1;
            pendingLevel = null;
            Quit = false;
            PlayerPrefs.values = null;
        }

        public static void Print(string line)
        {
            Printed.Add(line);
            Console.WriteLine(line);
        }

        public static void Frame()
        {
            frame++;
            deltaTime = FrameLength * timeScale;
            time += deltaTime;
            foreach (var touch in Touches.Where(t => t.phase == TouchPhase.Began))
                mousePosition = touch.position;
            // Awake runs here, on the next frame after the component is added, while Unity calls
            // Awake as soon as a component on an active object is created or instantiated.
            foreach (var behaviour in Behaviours().Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Awake");
                Call(behaviour, "Main");
                Call(behaviour, "Start");
            }
            foreach (var behaviour in Behaviours().Where(b => b.started))
                Call(behaviour, "Update");
            foreach (var invoke in invokes.ToArray())
                while (invokes.Contains(invoke) && invoke.owner != null && invoke.due <= time + Epsilon)
                {
                    invoke.due += invoke.rate;
                    Call(invoke.owner, invoke.method);
                }
            foreach (var routine in coroutines.ToArray())
                if (routine.owner != null && routine.frame < frame && routine.due <= time + Epsilon)
                    Step(routine);
            EndFrame();
        }

        static void EndFrame()
        {
            Touches.Clear();
            Keys.Clear();
            foreach (var doomed in pendingDestroys.Where(d => d.Value <= time + Epsilon).Select(d => d.Key).ToArray())
            {
                pendingDestroys.Remove(doomed);
                if (doomed == null)
                    continue;
                var gameObject = doomed as GameObject;
                if (gameObject != null)
                    Print("Destroy " + gameObject.name + " at " + gameObject.transform.position);
                doomed.destroyed = true;
            }
            if (pendingLevel != null)
            {
                foreach (var gameObject in scene)
                    gameObject.destroyed = true;
                pendingDestroys.Clear();
                Level = pendingLevel;
                pendingLevel = null;
                Print("LoadLevel " + Level);
            }
            invokes.RemoveAll(i => i.owner == null);
            coroutines.RemoveAll(c => c.owner == null);
            scene.RemoveAll(o => o == null);
        }

        static IEnumerable<MonoBehaviour> Behaviours() =>
            Objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b != null).ToArray();

        internal static void Destroy(Object obj, float t)
        {
            double due = time + t;
            if (!pendingDestroys.TryGetValue(obj, out var earlier) || due < earlier)
                pendingDestroys[obj] = due;
        }

        internal static MethodInfo FindMethod(Type type, string name) =>
            type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(m => m.Name == name);

        internal static bool Call(MonoBehaviour behaviour, string name, object value = null)
        {
            var method = FindMethod(behaviour.GetType(), name);
            if (method == null)
                return false;
            var args = method.GetParameters().Length == 0 ? null : new[] { value };
            if (method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine)
                StartCoroutine(behaviour, routine);
            return true;
        }

        internal static void InvokeRepeating(MonoBehaviour owner, string method, float delay, float rate) =>
            invokes.Add(new Scheduled { owner = owner, method = method, due = time + delay, rate = rate });

        internal static void CancelInvoke(MonoBehaviour owner, string method) =>
            invokes.RemoveAll(i => i.owner == owner && i.method == method);

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var scheduled = new Scheduled { owner = owner, routine = routine };
            coroutines.Add(scheduled);
            Step(scheduled);
        }

        static void Step(Scheduled routine)
        {
            if (!routine.routine.MoveNext())
            {
                coroutines.Remove(routine);
                return;
            }
            var wait = routine.routine.Current as WaitForSeconds;
            routine.due = time + (wait == null ? 0 : wait.seconds);
            routine.frame = frame;
        }
    }
}
