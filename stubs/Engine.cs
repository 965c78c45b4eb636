// Stand-in for the part of Unity that runs a game: the scene build list, the fixed-step frame loop, the
// messages sent to behaviours (by reflection, as Unity does), coroutines, Invoke, timed Destroy, key
// presses and trigger contacts. The example host fills the build list and drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Seconds of one frame at timeScale 1; fixed, so runs repeat exactly.</summary>
        public const float FrameStep = 0.02f;
        const double Epsilon = 1e-4;

        public static readonly List<(string name, Action build)> Scenes = new();
        public static int SceneIndex { get; private set; } = -1;
        public static string SceneName => SceneIndex < 0 ? "" : Scenes[SceneIndex].name;

        internal static readonly List<GameObject> objects = new();
        /// <summary>The objects of the current scene in the order they were made, inactive ones too.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;
        internal static IEnumerable<GameObject> Active => objects.Where(g => g.activeInHierarchy);

        internal static HashSet<KeyCode> keysDown = new();
        static HashSet<KeyCode> keysPressed = new();

        class Routine { public MonoBehaviour owner; public IEnumerator steps; public double resumeAt; public int frame; }

        static readonly List<Routine> routines = new();
        static readonly List<(MonoBehaviour owner, string method, double at)> invokes = new();
        static readonly List<(Object target, double at)> doomed = new();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new();
        static double time;
        static int frame;
        static int pendingScene = -1;
        static AsyncOperation loading;

        internal static void Load(int index)
        {
            if (index < 0 || index >= Scenes.Count) Console.WriteLine("no scene " + index + " in the build list");
            else pendingScene = index;
        }

        internal static AsyncOperation LoadAsync(int index) => loading = new AsyncOperation { scene = index };

        public static void Press(KeyCode key) => keysPressed.Add(key);

        /// <summary>Runs one frame: a pending scene switch, then Awake, Start, FixedUpdate, Update, agents,
        /// coroutines, invokes, loading progress and destroys that are due.</summary>
        public static void Step()
        {
            if (pendingScene >= 0) Switch();
            frame++;
            time += (double)FrameStep * Time.timeScale;
            (keysDown, keysPressed) = (keysPressed, keysDown);

            var behaviours = objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (var b in behaviours) Wake(b);
            foreach (var b in behaviours)
                if (Runs(b) && !b.started) { Wake(b); b.started = true; Send(b, "Start"); }
            foreach (var name in Time.timeScale > 0 ? new[] { "FixedUpdate", "Update" } : new[] { "Update" })
                foreach (var b in behaviours)
                    if (Runs(b) && b.started) Send(b, name);
            foreach (var c in Active.SelectMany(g => g.components).ToList())
                if (c is not Behaviour { enabled: false }) c.Tick(Time.deltaTime);

            foreach (var r in routines.ToList())
            {
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
                else if (r.frame < frame && time >= r.resumeAt - Epsilon && !Advance(r)) routines.Remove(r);
            }
            foreach (var call in invokes.Where(i => time >= i.at - Epsilon).ToList())
            {
                invokes.Remove(call);
                if (!call.owner.destroyed) Send(call.owner, call.method);
            }
            if (loading != null)
            {
                if (loading.progress < 0.9f) loading.progress = Math.Min(0.9f, loading.progress + 0.3f);
                else { loading.progress = 1; loading.isDone = true; pendingScene = loading.scene; loading = null; }
            }
            foreach (var d in doomed.Where(d => time >= d.at - Epsilon).ToList())
            {
                doomed.Remove(d);
                Remove(d.target);
            }
            keysDown.Clear();
        }

        static void Switch()
        {
            foreach (var g in objects.ToList()) Remove(g);
            routines.Clear();
            invokes.Clear();
            doomed.Clear();
            loading = null;
            SceneIndex = pendingScene;
            pendingScene = -1;
            Scenes[SceneIndex].build();
        }

        static bool Runs(MonoBehaviour b) => b.enabled && !b.destroyed && b.gameObject.activeInHierarchy;

        static void Wake(MonoBehaviour b)
        {
            if (b.awoken || b.destroyed || !b.gameObject.activeInHierarchy) return;
            b.awoken = true;
            Send(b, "Awake");
        }

        /// <summary>Calls a script's method by name if it has one; an exception in it is printed and the
        /// frame goes on. Returns whether the method exists.</summary>
        public static bool Send(MonoBehaviour target, string method, params object[] args)
        {
            var key = (target.GetType(), method);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = key.Item1.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return false;
            try { m.Invoke(target, args); }
            catch (TargetInvocationException e) { Report(key.Item1.Name + "." + method, e.InnerException); }
            return true;
        }

        static void Report(string where, Exception e) => Console.WriteLine($"exception in {where}: {e.GetType().Name}: {e.Message}");

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            var r = new Routine { owner = owner, steps = steps };
            if (Advance(r)) routines.Add(r);
        }

        /// <summary>Runs a coroutine up to its next yield; false when it has ended.</summary>
        static bool Advance(Routine r)
        {
            try
            {
                if (!r.steps.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Report(r.owner.GetType().Name + " coroutine", e);
                return false;
            }
            r.frame = frame;
            r.resumeAt = r.steps.Current is WaitForSeconds wait ? time + wait.seconds : 0;
            return true;
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay) => invokes.Add((owner, method, time + delay));

        internal static void Destroy(Object target, float delay) => doomed.Add((target, time + delay));

        static void Remove(Object target)
        {
            if (target == null || target.destroyed) return;
            target.destroyed = true;
            if (target is Component c)
            {
                c.gameObject.components.Remove(c);
                return;
            }
            var g = (GameObject)target;
            objects.Remove(g);
            foreach (var component in g.components) component.destroyed = true;
            foreach (var child in objects.Where(o => o.transform.parent == g.transform).ToList()) Remove(child);
        }

        /// <summary>A trigger contact between two objects begins or ends. Each side's behaviours, and those
        /// of the object holding its Rigidbody up the parent chain, get OnTriggerEnter / OnTriggerExit with
        /// the other's collider. Nothing happens unless both have a Collider.</summary>
        public static bool Contact(GameObject a, GameObject b, bool begins)
        {
            Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
            if (ca == null || cb == null) return false;
            var message = begins ? "OnTriggerEnter" : "OnTriggerExit";
            Notify(a, cb, message);
            Notify(b, ca, message);
            return true;
        }

        static void Notify(GameObject self, Collider other, string message)
        {
            var holder = self.transform;
            while (holder != null && holder.GetComponent<Rigidbody>() == null) holder = holder.parent;
            var receivers = self.GetComponents<MonoBehaviour>().ToList();
            if (holder != null && holder.gameObject != self) receivers.AddRange(holder.gameObject.GetComponents<MonoBehaviour>());
            foreach (var b in receivers) Send(b, message, other);
        }
    }
}
