// Stand-in for the Unity engine, written for this project: objects, components, the frame, input and time.
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode { Space, R, W, S, A, D, UpArrow, DownArrow, LeftArrow, RightArrow, Escape }

    public class GameObject
    {
        public string name, tag = "Untagged";
        public Transform transform;
        public readonly List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public bool CompareTag(string tag) => this.tag == tag;
        public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.Find(o => o.tag == tag);

        /// <summary>
        /// A method that no script has is skipped silently here, unlike Unity, whose SendMessage
        /// logs an error by default.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var script in components.OfType<MonoBehaviour>().ToList()) Engine.Send(script, methodName, value);
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public static T FindObjectOfType<T>() => Engine.All<T>().FirstOrDefault();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform : Component
    {
        public Vector2 position;
        Quaternion stored = Quaternion.identity;

        // Kept normalised, as the engine keeps it: a zero quaternion reads back as identity.
        public Quaternion rotation
        {
            get => stored;
            set
            {
                float n = MathF.Sqrt(value.x * value.x + value.y * value.y + value.z * value.z + value.w * value.w);
                stored = n == 0 ? Quaternion.identity : new Quaternion(value.x / n, value.y / n, value.z / n, value.w / n);
            }
        }

        /// <summary>
        /// Adds the offset to the world position whatever the rotation, unlike Unity, whose
        /// Translate moves along the object's own axes by default.
        /// </summary>
        public void Translate(Vector2 translation) => position += translation;
    }

    // What the host drives: the live objects and one frame at a time.
    public static class Engine
    {
        public static readonly List<GameObject> objects = new();

        public static IEnumerable<T> All<T>() => objects.SelectMany(o => o.components).OfType<T>();

        public static void Frame(params KeyCode[] held)
        {
            Input.Hold(held);
            var scripts = All<MonoBehaviour>().ToList();
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            foreach (var script in scripts) Send(script, "Update");
            var boxes = All<BoxCollider2D>().ToList();
            foreach (var body in All<Rigidbody2D>().ToList()) body.Step(boxes);
            SceneManagement.SceneManager.EndFrame();
        }

        // Calls a script's method by name, private ones too; what it throws is written out and the frame goes on.
        internal static void Send(MonoBehaviour script, string methodName, params object[] args)
        {
            try { script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args); }
            catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
        }
    }

    public static class Input
    {
        static KeyCode[] held = [], before = [];

        internal static void Hold(KeyCode[] keys) => (before, held) = (held, keys);
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
        public static bool GetKeyUp(KeyCode key) => before.Contains(key) && !held.Contains(key);
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float fixedDeltaTime = 1 / 60f;
        /// <summary>
        /// Always the fixed 1/60 scaled by timeScale, unlike Unity, where deltaTime is the measured
        /// length of the last frame.
        /// </summary>
        public static float deltaTime => timeScale * fixedDeltaTime;
    }

    public static class Application
    {
        public static bool quit;
        public static void Quit() => quit = true;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory for this run only, unlike Unity, which saves them between sessions.
        /// </summary>
        static readonly Dictionary<string, object> values = new();

        public static string GetString(string key) => values.GetValueOrDefault(key) as string ?? "";
        public static void SetString(string key, string value) => values[key] = value;
        public static float GetFloat(string key) => values.GetValueOrDefault(key) as float? ?? 0;
        public static void SetFloat(string key, float value) => values[key] = value;
    }

    public class AudioSource : Component
    {
        public void Play() => Console.WriteLine("som: " + gameObject.name);
    }

    public class Canvas : Component
    {
        public bool enabled = true;
    }
}
