// Stand-in for Unity's player loop, scene loading and trigger physics, not Unity itself. Host is the
// host-facing part (register scenes in build order, load one, run frames, set input for a frame), for
// example/ and tests/ only; the game's scripts call SceneManager and the components.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>Game time of one frame, and of its one physics step, at time scale 1.</summary>
        public const float FrameTime = 0.02f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Repeat> invokes = new List<Repeat>();
        internal static readonly HashSet<GameObject> destroyed = new HashSet<GameObject>();
        internal static bool building;
        internal static double now;
        internal static int pending = -1;
        static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
        static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int current = -1, frame;

        internal class Repeat
        {
            public MonoBehaviour owner;
            public string method;
            public double next;
            public float rate;
        }

        /// <summary>Adds a scene under the next build index, or replaces the one of that name.</summary>
        public static void RegisterScene(string name, Action build)
        {
            int i = scenes.FindIndex(s => s.Key == name);
            if (i < 0) scenes.Add(new KeyValuePair<string, Action>(name, build));
            else scenes[i] = new KeyValuePair<string, Action>(name, build);
        }

        public static string SceneName { get { return scenes[current].Key; } }

        internal static int SceneIndex { get { return current; } }

        /// <summary>The running scene's objects, in creation order.</summary>
        public static IReadOnlyList<GameObject> Objects { get { return objects; } }

        /// <summary>Keeps a built object out of the running scene, as a template for Instantiate.</summary>
        public static void MakePrefab(GameObject template)
        {
            template.prefab = true;
        }

        /// <summary>Loads a scene now: the old one's objects are gone, the new one's wake.</summary>
        public static void LoadScene(string name)
        {
            Load(IndexOf(name));
        }

        internal static int IndexOf(string name)
        {
            int i = scenes.FindIndex(s => s.Key == name);
            if (i < 0) throw new ArgumentException("Scene '" + name + "' is not registered");
            return i;
        }

        static void Load(int index)
        {
            foreach (var g in objects) g.gone = true;
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroyed.Clear();
            contacts.Clear();
            current = index;
            building = true;
            scenes[index].Value();
            building = false;
            foreach (var g in objects.Where(g => g.transform.parent == null).ToList()) Wake(g);
        }

        /// <summary>Calls Awake once on each behaviour of an object, and its children, that is active.</summary>
        internal static void Wake(GameObject g)
        {
            if (!g.activeInHierarchy) return;
            foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
            {
                if (b.awoken) continue;
                b.awoken = true;
                Call(b, "Awake");
            }
            foreach (var child in g.transform.children.ToList()) Wake(child.gameObject);
        }

        internal static void Call(object target, string name, params object[] args)
        {
            var key = (target.GetType(), name);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            try
            {
                m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }

        /// <summary>Presses a key for the next frame.</summary>
        public static void KeyDown(KeyCode key)
        {
            Input.key = key;
        }

        /// <summary>Moves the mouse and presses (true) or releases (false) its button for the next frame.</summary>
        public static void Mouse(Vector3 position, bool down)
        {
            Input.mousePosition = position;
            Input.down = down;
            Input.up = !down;
        }

        /// <summary>Runs frames for that much game time at time scale 1.</summary>
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Frame();
        }

        /// <summary>One frame: Start, FixedUpdate and physics (unless paused), Update, coroutines,
        /// repeating invokes, then the frame's destroys and scene load.</summary>
        public static void Frame()
        {
            frame++;
            Time.deltaTime = FrameTime * Time.timeScale;
            now += Time.deltaTime;
            Starts();
            if (Time.deltaTime > 0)
            {
                foreach (var b in Live()) Call(b, "FixedUpdate");
                Step(Time.deltaTime);
            }
            Starts();
            foreach (var b in Live()) Call(b, "Update");
            foreach (var c in coroutines.ToList())
                if (c.frame != frame && now + 1e-6 >= c.resumeAt) Step(c);
            foreach (var r in invokes.ToList())
                while (r.owner.gameObject.activeInHierarchy && r.next <= now + 1e-6)
                {
                    r.next += r.rate;
                    Call(r.owner, r.method);
                }
            foreach (var g in destroyed.ToList()) Remove(g);
            destroyed.Clear();
            invokes.RemoveAll(r => r.owner.gameObject.gone);
            if (pending >= 0)
            {
                int i = pending;
                pending = -1;
                Load(i);
            }
            Input.key = KeyCode.None;
            Input.down = Input.up = false;
        }

        static IEnumerable<MonoBehaviour> Live()
        {
            return behaviours.ToList().Where(b => b.started && b.enabled && b.gameObject.activeInHierarchy);
        }

        static void Starts()
        {
            foreach (var b in behaviours.ToList().Where(b => !b.started && b.enabled && b.gameObject.activeInHierarchy))
            {
                b.started = true;
                Call(b, "Start");
            }
        }

        static void Remove(GameObject g)
        {
            foreach (var child in g.transform.children.ToList()) Remove(child.gameObject);
            g.gone = true;
            objects.Remove(g);
            behaviours.RemoveAll(b => b.gameObject == g);
        }

        /// <summary>Advances a coroutine to its next yield; it ends when its object is hidden or gone.</summary>
        internal static void Step(Coroutine c)
        {
            coroutines.Remove(c);
            if (!c.owner.gameObject.activeInHierarchy) return;
            try
            {
                if (!c.routine.MoveNext()) return;
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                return;
            }
            c.frame = frame;
            var wait = c.routine.Current as WaitForSeconds;
            c.resumeAt = wait == null ? now : now + wait.seconds;
            coroutines.Add(c);
        }

        /// <summary>One physics step: bodies move by their velocity, then overlapping box colliders
        /// (at least one with a body) get OnTriggerEnter, and pairs that part get OnTriggerExit.</summary>
        static void Step(float dt)
        {
            var live = objects.Where(g => g.activeInHierarchy).ToList();
            foreach (var rb in live.Select(g => g.GetComponent<Rigidbody>()).Where(rb => rb != null))
                rb.position = rb.position + rb.velocity * dt;
            var cols = live.Select(g => g.GetComponent<Collider>()).Where(c => c != null).ToList();
            var moving = cols.Select(c => c.GetComponent<Rigidbody>() != null).ToList();
            var touching = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    Collider a = cols[i], b = cols[j];
                    if (!moving[i] && !moving[j]) continue;
                    Vector3 pa = a.transform.position, pb = b.transform.position;
                    if (Math.Abs(pa.x - pb.x) * 2 >= a.size.x + b.size.x || Math.Abs(pa.y - pb.y) * 2 >= a.size.y + b.size.y) continue;
                    touching.Add((a, b));
                    if (!contacts.Contains((a, b))) Send("OnTriggerEnter", a, b);
                }
            foreach (var pair in contacts.Where(p => !touching.Contains(p)))
                if (pair.Item1.gameObject.activeInHierarchy && pair.Item2.gameObject.activeInHierarchy)
                    Send("OnTriggerExit", pair.Item1, pair.Item2);
            contacts = touching;
        }

        static void Send(string message, Collider a, Collider b)
        {
            foreach (var m in a.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(m, message, b);
            foreach (var m in b.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(m, message, a);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        /// <summary>Loads the scene at the end of the frame.</summary>
        public static void LoadScene(string sceneName)
        {
            Host.pending = Host.IndexOf(sceneName);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            Host.pending = sceneBuildIndex;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = Host.SceneIndex };
        }
    }
}
