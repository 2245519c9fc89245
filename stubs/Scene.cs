// Part of the Unity stand-in (see UnityEngine.cs): the engine's scene and frame loop, which the
// host drives. Unity builds scenes in its editor and runs the loop itself; here the example and the
// tests build the scene in code and call Frame once per frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Scene
    {
        internal sealed class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public float at, repeat;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        private static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        private const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>Host: an empty scene, with time, input, audio and the recorded requests back at their start.</summary>
        public static void Reset()
        {
            objects.Clear();
            invokes.Clear();
            destroys.Clear();
            Time.time = Time.deltaTime = 0f;
            Time.timeScale = 1f;
            Input.touches.Clear();
            Input.acceleration = Vector3.zero;
            AudioListener.volume = 1f;
            Application.loadedLevel = -1;
            Application.openedURLs.Clear();
            Application.quitRequested = false;
        }

        /// <summary>Host: one frame of the given seconds: Start, Update, due invokes, LateUpdate, then due destroys.</summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var b in Running())
                if (!b.started && Runs(b))
                {
                    b.started = true;
                    Call(b, "Start");
                }
            foreach (var b in Running())
                if (b.started && Runs(b))
                    Call(b, "Update");
            foreach (var i in invokes.Where(i => i.at <= Time.time).OrderBy(i => i.at).ToList())
            {
                if (!invokes.Contains(i))
                    continue;
                if (i.repeat > 0)
                    i.at += i.repeat;
                else
                    invokes.Remove(i);
                Call(i.target, i.method);
            }
            foreach (var b in Running())
                if (b.started && Runs(b))
                    Call(b, "LateUpdate");
            foreach (var d in destroys.Where(d => d.at <= Time.time).ToList())
            {
                destroys.Remove(d);
                if (d.obj is GameObject go)
                {
                    go.destroyed = true;
                    objects.Remove(go);
                    invokes.RemoveAll(i => i.target.gameObject == go);
                }
                else if (d.obj is Component c && c.gameObject != null)
                {
                    c.gameObject.components.Remove(c);
                    invokes.RemoveAll(i => i.target == c);
                }
            }
        }

        /// <summary>Host: runs frames of the given step until the seconds have passed.</summary>
        public static void Run(float seconds, float step = 0.02f)
        {
            for (float t = 0; t < seconds - 1e-4f; t += step)
                Frame(step);
        }

        /// <summary>
        /// Host: gives each unset public GameObject, Transform, Texture, Material, Mesh or engine
        /// component field of a script a fresh object, as a scene's references would.
        /// </summary>
        public static T Wire<T>(T script) where T : Component
        {
            foreach (var f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (f.GetValue(script) != null)
                    continue;
                Type t = f.FieldType;
                if (t == typeof(GameObject))
                    f.SetValue(script, Plain(f.Name));
                else if (t == typeof(Transform))
                    f.SetValue(script, new GameObject(f.Name).transform);
                else if (t == typeof(Texture) || t == typeof(Material) || t == typeof(Mesh))
                    f.SetValue(script, Activator.CreateInstance(t));
                else if (typeof(Component).IsAssignableFrom(t) && !typeof(MonoBehaviour).IsAssignableFrom(t))
                    f.SetValue(script, new GameObject(f.Name).AddComponent(t));
            }
            return script;
        }

        /// <summary>Host: an object with the plain parts that scripts reach through shortcuts.</summary>
        public static GameObject Plain(string name, string tag = "Untagged")
        {
            var go = new GameObject(name, tag);
            go.AddComponent<Renderer>();
            go.AddComponent<MeshFilter>();
            go.AddComponent<Light>();
            go.AddComponent<AudioSource>();
            return go;
        }

        private static IEnumerable<MonoBehaviour> Running() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        private static bool Runs(MonoBehaviour b) => b.enabled && b.gameObject != null && b.gameObject.activeInHierarchy;

        /// <summary>The script's own method of that name, looked up once per type and name.</summary>
        internal static MethodInfo Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var found))
                return found;
            MethodInfo m = null;
            for (var t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(AnyInstance | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
            return methods[(type, name)] = m;
        }

        internal static void Call(Component c, string name, object arg = null)
        {
            var m = Find(c.GetType(), name);
            if (m == null)
                return;
            try
            {
                m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        internal static void Schedule(MonoBehaviour target, string method, float delay, float repeat)
        {
            if (Find(target.GetType(), method) == null)
            {
                Debug.LogError($"Trying to Invoke method: {target.GetType().Name}.{method} couldn't be called.");
                return;
            }
            invokes.Add(new Invocation { target = target, method = method, at = Time.time + delay, repeat = repeat });
        }

        internal static void ScheduleDestroy(Object obj, float at) => destroys.Add((obj, at));
    }
}
