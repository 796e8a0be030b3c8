// Stand-in for Unity's engine core (Object, GameObject, components, transforms), not Unity itself:
// just what the game's scripts call, so they compile unchanged and run on the host in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Destroys a GameObject, with its children, at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            // Only a GameObject can be passed here; any other Object fails the cast, unlike Unity,
            // which can also destroy a component alone.
            Host.destroyed.Add((GameObject)obj);
        }

        /// <summary>Clones a template, its children and their components into the scene, active.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<object, object>();
            GameObject Clone(GameObject g, Transform parent)
            {
                var copy = new GameObject(g.name, g, parent);
                map[g] = copy;
                map[g.transform] = copy.transform;
                foreach (var c in g.components.Skip(1))
                {
                    var cc = (Component)Activator.CreateInstance(c.GetType(), true);
                    map[c] = cc;
                    copy.Attach(cc);
                }
                foreach (var child in g.transform.children.ToList()) Clone(child.gameObject, copy.transform);
                return copy;
            }
            var root = Clone(original, null);
            foreach (var pair in map.ToList())
            {
                if (pair.Key is Transform || pair.Key is GameObject) continue;
                for (var t = pair.Key.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        var v = f.GetValue(pair.Key);
                        // Fields are copied one by one. Arrays and lists stay shared with the
                        // template, unlike Unity, which copies serialized values.
                        f.SetValue(pair.Value, v != null && map.TryGetValue(v, out var mapped) ? mapped : v);
                    }
            }
            root.transform.position = position;
            root.transform.localRotation = rotation;
            Host.Wake(root);
            return root;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, prefab, gone;

        public Transform transform { get { return (Transform)components[0]; } }

        /// <summary>A new object in the running scene; typeof(RectTransform) gives it a UI transform.</summary>
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            Attach(components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform());
            Host.objects.Add(this);
            foreach (var t in components.Where(t => t != typeof(RectTransform))) Add(t);
        }

        internal GameObject(string name, GameObject template, Transform parent)
        {
            this.name = name;
            tag = template.tag;
            active = template.active;
            var tr = (Transform)Activator.CreateInstance(template.transform.GetType());
            tr.localPosition = template.transform.localPosition;
            tr.localRotation = template.transform.localRotation;
            Attach(tr);
            tr.parent = parent;
            Host.objects.Add(this);
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour b) Host.behaviours.Add(b);
        }

        Component Add(Type t)
        {
            var c = (Component)Activator.CreateInstance(t, true);
            Attach(c);
            if (!Host.building) Host.Wake(this);
            return c;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)Add(typeof(T));
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && !prefab && !gone && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Only wakes; no OnEnable or OnDisable is called, unlike Unity.
            active = value;
            if (value && !Host.building) Host.Wake(this);
        }

        /// <summary>Active objects with the tag, in creation order.</summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // An undefined tag gives an empty array here, unlike Unity, which throws.
            return Host.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public bool CompareTag(string tag)
        {
            return gameObject.tag == tag;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Runs the routine to its first yield now; the host resumes it each frame.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { owner = this, routine = routine };
            Host.Step(c);
            return c;
        }

        /// <summary>Calls the named method after delay and then every rate seconds of scaled time.</summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Host.invokes.Add(new Host.Repeat { owner = this, method = methodName, next = Host.now + time, rate = repeatRate });
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;
        internal int frame;
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        /// <summary>The parent; a hidden parent hides its children. The local position is kept.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                // Setting the parent keeps localPosition, so the world position moves, unlike
                // Unity's parent setter, which keeps the world position.
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Vector3 position
        {
            // Adds parent positions only, leaving out parent rotation and scale, which Unity
            // applies.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }
    }

    public class RectTransform : Transform
    {
    }
}
