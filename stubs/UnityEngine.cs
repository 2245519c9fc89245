// Stand-in for the Unity engine (UnityEngine.dll), which is not on this machine and is not rebuilt.
// It holds only the members that the game's scripts, the example and the tests call, doing the
// plain work behind them: one scene of GameObjects, components, a frame loop with invokes and
// destroys, transforms, touches, a box raycast, and PlayerPrefs kept in a file. Rendering, audio
// output and the physics solver are not here: the host (the example or a test) plays that part
// through the members marked "host".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    /// <summary>A rotation; it keeps the Euler angles it was made from (degrees, Unity's Z, X, Y order).</summary>
    public struct Quaternion
    {
        public float x, y, z, w;
        internal Vector3 euler;

        public static Quaternion Euler(float ex, float ey, float ez)
        {
            double r = Math.PI / 360;
            double cx = Math.Cos(ex * r), sx = Math.Sin(ex * r), cy = Math.Cos(ey * r), sy = Math.Sin(ey * r);
            double cz = Math.Cos(ez * r), sz = Math.Sin(ez * r);
            return new Quaternion
            {
                x = (float)(cy * sx * cz + sy * cx * sz),
                y = (float)(sy * cx * cz - cy * sx * sz),
                z = (float)(cy * cx * sz - sy * sx * cz),
                w = (float)(cy * cx * cz + sy * sx * sz),
                euler = new Vector3(ex, ey, ez),
            };
        }

        public Vector3 eulerAngles => euler;
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public struct WheelHit
    {
        public Vector3 point;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    /// <summary>
    /// Object has no overloaded == here, so a destroyed GameObject or component stays a non-null
    /// reference after Destroy takes effect, whereas in Unity it then compares equal to null; for a
    /// GameObject only activeInHierarchy, which turns false, shows it is gone.
    /// </summary>
    public class Object
    {
        public string name = "";

        public static void Destroy(Object obj) => Destroy(obj, 0f);

        /// <summary>Removes a GameObject from the scene, or a component from its object, after t seconds of game time.</summary>
        public static void Destroy(Object obj, float t)
        {
            if (obj != null)
                Scene.ScheduleDestroy(obj, Time.time + t);
        }

        /// <summary>Copies a GameObject (or a component's GameObject) with all its components into the scene.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            GameObject copy = source.CopyInto(position, rotation);
            return original is Component c ? copy.GetComponent(c.GetType()) : copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool active = true;
        internal bool destroyed;
        public string tag = "Untagged";

        public GameObject() : this("GameObject") { }

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Scene.objects.Add(this);
        }

        public GameObject(string name, string tag) : this(name) { this.tag = tag; }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed;
        /// <summary>
        /// SetActive only flips the flag: no OnEnable or OnDisable is called on the object's
        /// scripts, as Unity would call them.
        /// </summary>
        public void SetActive(bool value) => active = value;
        public GameObject gameObject => this;

        public Transform transform => (Transform)components[0];
        public Renderer renderer => GetComponent<Renderer>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Light light => GetComponent<Light>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Camera camera => GetComponent<Camera>();
        public Collider collider => GetComponent<Collider>();

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.owner = this;
            components.Add(c);
            // Awake runs at once even when the object is inactive, whereas Unity waits until the
            // object becomes active; RequireComponent attributes are not read here, so no required
            // component is added, as Unity would add it.
            Scene.Call(c, "Awake");
            return c;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>Host: takes this object out of the scene, as a prefab asset that Instantiate copies.</summary>
        public GameObject AsPrefab()
        {
            Scene.objects.Remove(this);
            return this;
        }

        /// <summary>
        /// Any string works as a tag here and an unknown one gives null, unlike Unity, which throws
        /// for a tag that is not defined.
        /// </summary>
        public static GameObject FindWithTag(string tag) =>
            Scene.objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);

        /// <summary>Calls the named method on every script of this object, with the value when the method takes one.</summary>
        public void SendMessage(string methodName, object value)
        {
            if (!activeInHierarchy)
                return;
            foreach (var c in components.ToList())
                Scene.Call(c, methodName, value);
        }

        internal GameObject CopyInto(Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(name) { tag = tag, active = active };
            copy.components.Clear();
            var map = new Dictionary<object, object> { [this] = copy };
            foreach (var c in components)
            {
                var clone = c.Clone();
                clone.owner = copy;
                copy.components.Add(clone);
                map[c] = clone;
            }
            foreach (var clone in copy.components)
                clone.Remap(map);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var clone in copy.components.ToList())
                Scene.Call(clone, "Awake");
            return copy;
        }
    }

    public class Component : Object
    {
        internal GameObject owner;
        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        public string tag { get => owner.tag; set => owner.tag = value; }
        public Renderer renderer => owner.renderer;
        public Rigidbody rigidbody => owner.rigidbody;
        public Light light => owner.light;
        public AudioSource audio => owner.audio;
        public Camera camera => owner.camera;
        public Collider collider => owner.collider;
        public Component GetComponent(Type type) => owner.GetComponent(type);
        public T GetComponent<T>() where T : Component => owner.GetComponent<T>();
        public void SendMessage(string methodName, object value) => owner.SendMessage(methodName, value);

        internal virtual Component Clone() => (Component)MemberwiseClone();

        /// <summary>After a copy, references to the original object and its parts point at the copy's.</summary>
        internal void Remap(Dictionary<object, object> map)
        {
            for (var t = GetType(); t != typeof(Object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var v = f.GetValue(this);
                    if (v != null && f.Name != nameof(owner) && map.TryGetValue(v, out var to))
                        f.SetValue(this, to);
                }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time) => Scene.Schedule(this, methodName, time, -1);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Scene.Schedule(this, methodName, time, repeatRate);
    }

    public class Transform : Component
    {
        private Vector3 angles;
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);

        /// <summary>No parenting here: local equals world.</summary>
        public Vector3 localPosition { get => position; set => position = value; }

        public Vector3 eulerAngles
        {
            get => angles;
            set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        public Vector3 localEulerAngles { get => eulerAngles; set => eulerAngles = value; }
        public Quaternion rotation { get => Quaternion.Euler(angles.x, angles.y, angles.z); set => eulerAngles = value.euler; }
        public Quaternion localRotation { get => rotation; set => rotation = value; }

        /// <summary>
        /// Adds each angle to the stored Euler angles one by one; Unity's Rotate composes the
        /// rotation in local space, which gives other angles once more than one axis is turned.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle) =>
            eulerAngles = new Vector3(angles.x + xAngle, angles.y + yAngle, angles.z + zAngle);

        private static float Wrap(float a)
        {
            a %= 360f;
            return a < 0 ? a + 360f : a;
        }

    }

    public class Texture : Object { }

    public class Mesh : Object { }

    public class Material : Object
    {
        public Color color = new Color(1, 1, 1, 1);
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
        internal override Component Clone()
        {
            var r = (Renderer)base.Clone();
            r.material = new Material { name = material.name, color = material.color, mainTexture = material.mainTexture };
            return r;
        }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class Light : Behaviour { }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 centerOfMass;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        /// <summary>
        /// isPlaying stays true until Stop, with no clip or length involved; in Unity it turns
        /// false when the clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() => isPlaying = true;
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class Collider : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class WheelCollider : Collider
    {
        public float motorTorque;
        public float brakeTorque;
        public float steerAngle;
        public float radius = 0.5f;

        /// <summary>Host: the wheel's turning rate, which the physics engine works out.</summary>
        public float rpm { get; set; }

        /// <summary>Host: whether the wheel touches the ground, and where.</summary>
        public bool isGrounded;
        public WheelHit groundHit;

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = groundHit;
            return isGrounded;
        }
    }

    public class Collision
    {
        public GameObject gameObject;
        public Collider collider => gameObject.collider;
        public Collision(GameObject other) { gameObject = other; }
    }

    public class Camera : Behaviour
    {
        public float aspect = 16f / 9f;

        public static Camera main =>
            Scene.objects.Where(o => o.activeInHierarchy && o.tag == "MainCamera")
                .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        /// <summary>One screen pixel is one world unit: the ray starts at the point, at the camera's depth, and looks along z.</summary>
        public Ray ScreenPointToRay(Vector3 position) =>
            new Ray(new Vector3(position.x, position.y, transform.position.z), new Vector3(0, 0, 1));
    }

    public static class Physics
    {
        /// <summary>Hits the nearest active, enabled box collider whose box covers the ray's x and y.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = default;
            float best = float.MaxValue;
            // Only box colliders count, the object's rotation is ignored and the ray's direction
            // is not used, so a box behind the origin along z is hit as well; Unity casts along
            // the direction against every collider type.
            foreach (var o in Scene.objects.Where(o => o.activeInHierarchy))
                foreach (var box in o.components.OfType<BoxCollider>().Where(b => b.enabled))
                {
                    Vector3 c = o.transform.position + box.center, s = o.transform.localScale;
                    float dz = Math.Abs(c.z - ray.origin.z);
                    if (Math.Abs(ray.origin.x - c.x) <= box.size.x * Math.Abs(s.x) / 2 &&
                        Math.Abs(ray.origin.y - c.y) <= box.size.y * Math.Abs(s.y) / 2 && dz < best)
                    {
                        best = dz;
                        hit = new RaycastHit { collider = box };
                    }
                }
            return hit.collider != null;
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1f;

        /// <summary>Game time in seconds, scaled by timeScale.</summary>
        public static float time;
    }

    public static class Random
    {
        private static System.Random random = new System.Random();

        public static void InitState(int seed) => random = new System.Random(seed);

        /// <summary>An int from min up to max, max excluded.</summary>
        public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);

        /// <summary>A float from min to max, both included.</summary>
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Input
    {
        /// <summary>Host: the touches of this frame.</summary>
        public static readonly List<Touch> touches = new List<Touch>();

        /// <summary>Host: the device's tilt.</summary>
        public static Vector3 acceleration;

        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];
    }

    public static class Screen
    {
        public static int sleepTimeout = SleepTimeout.SystemSetting;
    }

    /// <summary>Scene loads, links and quits are recorded here and printed, since there is no other scene or browser.</summary>
    public static class Application
    {
        public static int loadedLevel = -1;
        public static readonly List<string> openedURLs = new List<string>();
        public static bool quitRequested;

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            Console.WriteLine($"[engine] LoadLevel({index})");
        }

        public static void OpenURL(string url)
        {
            openedURLs.Add(url);
            Console.WriteLine($"[engine] OpenURL({url})");
        }

        public static void Quit()
        {
            quitRequested = true;
            Console.WriteLine("[engine] Quit()");
        }
    }

    public static class Debug
    {
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    /// <summary>Settings kept in memory; Save writes them to FilePath, which the next run reads back.</summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private static string filePath;

        public static string FilePath
        {
            get => filePath;
            set
            {
                filePath = value;
                values.Clear();
                if (File.Exists(value))
                    foreach (var line in File.ReadAllLines(value))
                    {
                        int tab = line.IndexOf('\t');
                        if (tab > 0)
                            values[line.Substring(0, tab)] = line.Substring(tab + 1);
                    }
            }
        }

        static PlayerPrefs()
        {
            FilePath = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ??
                       Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "unity-stand-in", "PlayerPrefs.txt");
        }

        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) =>
            values.TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value.ToString();
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => values.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetString(string key, string value) => values[key] = value;
        public static void DeleteAll() => values.Clear();

        /// <summary>
        /// Nothing reaches the file unless Save is called, whereas Unity also writes PlayerPrefs
        /// when the application quits.
        /// </summary>
        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filePath)));
            File.WriteAllLines(filePath, values.Select(kv => kv.Key + "\t" + kv.Value));
        }
    }
}
