// A stand-in for the Unity engine: its loop, time, keys and scenes, driven by the host a frame at a time.
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        // Runs one frame: Start once, then Update and LateUpdate of each script on an active object; then the bodies move.
        public static void Frame()
        {
            SceneManagement.SceneManager.Build();
            var scripts = Object.FindObjectsOfType<MonoBehaviour>();
            foreach (var script in scripts)
            {
                if (script.gameObject.activeInHierarchy && started.Add(script)) Call(script, "Start");
            }
            foreach (var script in scripts) Call(script, "Update");
            foreach (var script in scripts) Call(script, "LateUpdate");
            // Bodies move once a frame after LateUpdate, while Unity steps physics before Update.
            foreach (var body in Object.FindObjectsOfType<Rigidbody2D>()) body.Move();
            Time.time += Time.frame;
            Input.Release();
        }

        // An exception goes to stderr with the script's name, and the frame goes on, as in Unity's console.
        static void Call(MonoBehaviour script, string method)
        {
            var found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (found == null || !script.gameObject.activeInHierarchy) return;
            try
            {
                found.Invoke(script, null);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine($"{script.GetType().Name}.{method}: {e.InnerException.GetType().Name}: {e.InnerException.Message}");
            }
        }
    }

    public static class Time
    {
        /// <summary>
        /// Every frame here lasts exactly 1/60 s, whereas Unity's frame time varies.
        /// </summary>
        internal const float frame = 1 / 60f;
        public static float time { get; internal set; }
    }

    public enum KeyCode
    {
        R,
        RightArrow
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

        // The host presses a key: it is down in the next frame only.
        public static void Press(KeyCode key) => pressed.Add(key);
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
        internal static void Release() => pressed.Clear();
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The host's builders of the scenes, by index.
        public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static int? next;

        public static void LoadScene(int sceneBuildIndex) => next = sceneBuildIndex;

        // At the start of the next frame every object is dropped and the scene is built again.
        internal static void Build()
        {
            if (next == null) return;
            GameObject.all.Clear();
            scenes[next.Value]();
            next = null;
        }
    }
}
