// Stand-in for the engine's player loop, scene loading (UnityEngine.SceneManagement), Resources and
// prefab instancing. Loop is the host's side: it runs the frames and tells who touches whom.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Loop
    {
        public const float Step = 0.02f;
        public static float time { get; private set; }
        public static string scene { get; private set; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(MonoBehaviour owner, float due, Action action)> timers = new List<(MonoBehaviour, float, Action)>();
        static readonly List<(GameObject a, GameObject b)> inside = new List<(GameObject, GameObject)>();
        static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
        static string pendingScene;

        /// <summary>Forgets every object, scene, prefab, timer and axis.</summary>
        public static void Reset()
        {
            objects.Clear();
            timers.Clear();
            inside.Clear();
            SceneManager.scenes.Clear();
            Resources.prefabs.Clear();
            UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.axes.Clear();
            pendingScene = scene = null;
            time = 0;
        }

        public static IEnumerable<GameObject> LiveObjects()
        {
            return objects.Where(g => !g.destroyed && !g.asset).ToArray();
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < (int)Math.Round(seconds / Step); i++)
                Frame();
        }

        static void Frame()
        {
            if (pendingScene != null)
                LoadNow();
            // Awake runs at the next frame here, unlike Unity, which calls it as soon as an active
            // object is created or given the component.
            Each(m => !m.awoken, m => { m.awoken = true; Call(m, "Awake", null, out _); }, false);
            Each(m => !m.started, m => { m.started = true; Call(m, "Start", null, out _); }, true);
            // FixedUpdate runs exactly once per frame here. Unity may run it zero or several times
            // per frame.
            Each(m => m.started, m => Call(m, "FixedUpdate", null, out _), true);
            foreach (var pair in inside.ToArray())
                Touch(pair.a, pair.b, "OnTriggerStay");
            Each(m => m.started, m => Call(m, "Update", null, out _), true);
            time += Step;
            var due = timers.Where(t => t.due <= time + Step / 2).ToArray();
            foreach (var t in due)
            {
                timers.Remove(t);
                if (t.owner) t.action();
            }
        }

        static void Each(Func<MonoBehaviour, bool> when, Action<MonoBehaviour> action, bool needsEnabled)
        {
            foreach (GameObject g in LiveObjects())
                foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToArray())
                    if (m && g.activeInHierarchy && (m.enabled || !needsEnabled) && when(m))
                        action(m);
        }

        internal static void Schedule(MonoBehaviour owner, float delay, Action action)
        {
            timers.Add((owner, time + delay, action));
        }

        /// <summary>Calls a method by name, of any visibility, taking no argument or the one given.</summary>
        internal static bool Call(Component c, string method, object arg, out object result)
        {
            result = null;
            if (!methods.TryGetValue((c.GetType(), method), out MethodInfo[] found))
            {
                found = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(m => m.Name == method).ToArray();
                methods[(c.GetType(), method)] = found;
            }
            foreach (MethodInfo m in found)
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length > 1 || (ps.Length == 1 && arg != null && !ps[0].ParameterType.IsInstanceOfType(arg)))
                    continue;
                try
                {
                    result = m.Invoke(c, ps.Length == 0 ? null : new[] { arg });
                }
                catch (TargetInvocationException e)
                {
                    // The engine logs a script's exception and goes on with the frame.
                    Debug.Log("Exception in " + c.GetType().Name + "." + method + ": " + e.InnerException.Message);
                }
                return true;
            }
            return false;
        }

        /// <summary>A and B start touching: both get OnTriggerEnter, then OnTriggerStay each frame.</summary>
        public static void Enter(GameObject a, GameObject b)
        {
            inside.Add((a, b));
            Touch(a, b, "OnTriggerEnter");
        }

        public static void Exit(GameObject a, GameObject b)
        {
            inside.RemoveAll(p => (p.a == a && p.b == b) || (p.a == b && p.b == a));
            Touch(a, b, "OnTriggerExit");
        }

        public static void Hit(GameObject a, GameObject b)
        {
            Send(a, "OnCollisionEnter", new Collision(b.GetComponent<Collider>()));
            Send(b, "OnCollisionEnter", new Collision(a.GetComponent<Collider>()));
        }

        static void Touch(GameObject a, GameObject b, string message)
        {
            Send(a, message, b.GetComponent<Collider>());
            Send(b, message, a.GetComponent<Collider>());
        }

        static void Send(GameObject g, string message, object arg)
        {
            if (g && g.activeInHierarchy && arg != null)
                g.SendMessage(message, arg);
        }

        internal static void RequestLoad(string name)
        {
            if (!SceneManager.scenes.ContainsKey(name))
                Debug.Log("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
            else
                pendingScene = name;
        }

        static void LoadNow()
        {
            foreach (GameObject g in LiveObjects())
                if (!g.transform.root.gameObject.keepOnLoad)
                    g.destroyed = true;
            inside.RemoveAll(p => !p.a || !p.b);
            scene = pendingScene;
            pendingScene = null;
            SceneManager.scenes[scene]();
        }
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        /// <summary>The host's side: keeps a built object as a prefab asset, out of the scene.</summary>
        public static void Register(string name, GameObject prefab)
        {
            foreach (GameObject g in Cloner.Hierarchy(prefab))
                g.asset = true;
            prefabs[name] = prefab;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            return prefabs.TryGetValue(path, out GameObject g) && systemTypeInstance.IsInstanceOfType(g) ? g : null;
        }
    }

    /// <summary>Instantiate's copy: the whole hierarchy, with every reference inside it pointing into the copy.</summary>
    static class Cloner
    {
        internal static IEnumerable<GameObject> Hierarchy(GameObject g)
        {
            return new[] { g }.Concat(g.transform.children.SelectMany(t => Hierarchy(t.gameObject)));
        }

        internal static GameObject Clone(GameObject original)
        {
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject copy = Copy(original, null, map);
            copy.name = original.name + "(Clone)";
            foreach (var pair in map.ToArray())
                if (pair.Key is Component c && !(c is Transform))
                    CopyFields(c, pair.Value, map);
            return copy;
        }

        static GameObject Copy(GameObject g, Transform parent, Dictionary<object, object> map)
        {
            GameObject c = new GameObject(g.name, g.transform is RectTransform ? new[] { typeof(RectTransform) } : Type.EmptyTypes);
            c.tag = g.tag;
            c.SetActive(g.activeSelf);
            c.transform.parent = parent;
            c.transform.localPosition = g.transform.localPosition;
            c.transform.localRotation = g.transform.localRotation;
            map[g] = c;
            map[g.transform] = c.transform;
            foreach (Component k in g.components)
                if (!(k is Transform))
                    map[k] = c.AddComponent(k.GetType());
            foreach (Transform child in g.transform.children)
                Copy(child.gameObject, c.transform, map);
            return c;
        }

        static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            for (Type t = from.GetType(); t != typeof(Component) && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (f.IsPublic)
                        f.SetValue(to, Remap(f.GetValue(from), map));
        }

        static object Remap(object v, Dictionary<object, object> map)
        {
            if (v == null) return null;
            if (map.TryGetValue(v, out object mapped)) return mapped;
            Type type = v.GetType();
            if (v is Object || v is string || type.IsValueType) return v;
            if (v is Array a)
            {
                Array n = Array.CreateInstance(type.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) n.SetValue(Remap(a.GetValue(i), map), i);
                return n;
            }
            if (v is IList list && type.IsGenericType)
            {
                IList n = (IList)Activator.CreateInstance(type);
                foreach (object o in list) n.Add(Remap(o, map));
                return n;
            }
            if (type.IsDefined(typeof(SerializableAttribute), false))
            {
                object n = Activator.CreateInstance(type);
                CopyFields(v, n, map);
                return n;
            }
            return v;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

        /// <summary>The host's side: the code that builds a scene's objects.</summary>
        public static void Register(string name, Action build) { scenes[name] = build; }

        public static void LoadScene(string sceneName) { Loop.RequestLoad(sceneName); }

        /// <summary>
        /// The mode is ignored: an Additive load replaces the current scene here, unlike Unity,
        /// which keeps it.
        /// </summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode) { Loop.RequestLoad(sceneName); }
    }
}
