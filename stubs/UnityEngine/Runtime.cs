// Stand-in for the Unity engine (UnityEngine): time, input, screen, settings, logging, resources,
// JSON, the camera, renderers, audio, particles, physics and the scene manager, as the game calls
// them. No device is read and nothing is drawn or heard: state is kept so the game (and a test)
// can read back what was set.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Stands in for the Unity engine's runtime classes: it keeps in memory whatever the game sets,
    /// and reads key, mouse and axis values only from what the host or a test pressed.
    /// </summary>
    public static class Time
    {
        public static float timeScale = 1f;
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }

        internal static void Advance(float step)
        {
            unscaledDeltaTime = step;
            unscaledTime += step;
            deltaTime = step * timeScale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            timeScale = 1f;
            time = deltaTime = unscaledTime = unscaledDeltaTime = 0f;
        }
    }

    public enum KeyCode
    {
        None, UpArrow, DownArrow, LeftControl, LeftShift, LeftAlt, Return, C, E, Q, V, X, Z
    }

    // No device: nothing is pressed unless the host or a test presses it for the next frame.
    public static class Input
    {
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static readonly HashSet<int> buttonsDown = new HashSet<int>();
        static readonly HashSet<int> buttonsUp = new HashSet<int>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static Vector3 mousePosition { get; set; }

        public static bool GetKey(KeyCode key) => keys.Contains(key);
        /// <summary>
        /// GetKeyDown reads the same set as GetKey, and GetMouseButton the same set as
        /// GetMouseButtonDown. So each Down form stays true while its entry is in the set, unlike
        /// Unity, where it is true only in the frame the key or button goes down.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0f;
        public static bool GetMouseButtonDown(int button) => buttonsDown.Contains(button);
        public static bool GetMouseButton(int button) => buttonsDown.Contains(button);
        public static bool GetMouseButtonUp(int button) => buttonsUp.Contains(button);

        public static void PressKey(KeyCode key) => keys.Add(key);
        public static void PressMouseButton(int button) { buttonsDown.Add(button); }
        public static void ReleaseMouseButton(int button) { buttonsUp.Add(button); }
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        internal static void Clear()
        {
            keys.Clear();
            buttonsDown.Clear();
            buttonsUp.Clear();
            axes.Clear();
        }
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1366;
        public static int height { get; private set; } = 768;
        public static bool fullScreen { get; set; }

        /// <summary>
        /// The new size shows at once here, while Unity applies a resolution switch only when the
        /// current frame ends.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; }
    }

    public static class Application
    {
        public static bool runInBackground { get; set; }
        public static void Quit() { } // the host ends the program itself
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in this dictionary for the life of the process, unlike Unity, which
        /// keeps them on disk between runs.
        /// </summary>
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static void SetInt(string key, int value) => values[key] = value;
        internal static void Clear() => values.Clear();
        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) ? (int)v : defaultValue;
    }

    public static class Debug
    {
        // Where the game's log goes; the host prints it, tests may catch it.
        public static TextWriter Output = Console.Out;

        public static void Log(object message) => Output.WriteLine(message);
        public static void LogError(object message) => Output.WriteLine("ERROR: " + message);

        /// <summary>
        /// Besides printing, the exception is kept in Engine.Errors, which the tests expect to stay
        /// empty; Unity only logs it.
        /// </summary>
        public static void LogException(Exception e)
        {
            Engine.Errors.Add(e);
            Output.WriteLine("EXCEPTION: " + e);
        }
    }

    public class TextAsset : Object
    {
        public string text { get; }
        public TextAsset(string text) { this.text = text; }
        public override string ToString() => text;
    }

    // Reads the game's own Resources folder, copied beside the program.
    public static class Resources
    {
        public static Object Load(string path)
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
            foreach (var ext in new[] { ".json", ".txt", ".bytes" })
            {
                string file = Path.Combine(folder, path + ext);
                if (File.Exists(file)) return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
            }
            return null;
        }
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
    }

    public class Sprite : Object { }

    public class Material : Object
    {
        readonly Dictionary<int, float> floats = new Dictionary<int, float>();
        public Color color = Color.white;
        public void SetFloat(int nameID, float value) => floats[nameID] = value;
    }

    public static class Shader
    {
        public static int PropertyToID(string name) => name.GetHashCode();
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        public static Camera main =>
            Engine.Registered<Camera>().FirstOrDefault(c => c.enabled && c.gameObject.activeInHierarchy && c.tag == "MainCamera");
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class ParticleSystem : Component
    {
        public Color startColor = Color.white;
        public bool isPlaying { get; private set; } = true;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public enum ForceMode { Acceleration }

    // No physics run: torque is summed into the angular velocity.
    public class Rigidbody : Component
    {
        public float maxAngularVelocity = 7f;
        public Vector3 angularVelocity;
        /// <summary>
        /// The mode and maxAngularVelocity are ignored, and the torque is not turned from the
        /// body's local axes, unlike Unity, which clamps the spin to that maximum.
        /// </summary>
        public void AddRelativeTorque(Vector3 torque, ForceMode mode) => angularVelocity += torque * Time.deltaTime;
    }

    // A 2D collider is a circle around its object's position (plus offset).
    public class Collider2D : Behaviour
    {
        public Vector2 offset;
        public float radius = 0.5f;
    }

    public class CircleCollider2D : Collider2D { }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public float distance { get; internal set; }
    }

    public static class Physics2D
    {
        // Plain geometry: every active collider whose circle the ray crosses, nearest first.
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity)
        {
            float len = direction.magnitude;
            if (len < 1e-6f) return new RaycastHit2D[0];
            var d = new Vector2(direction.x / len, direction.y / len);
            var hits = new List<RaycastHit2D>();
            foreach (var c in Engine.Registered<Collider2D>())
            {
                if (!c.isActiveAndEnabled) continue;
                Vector2 centre = (Vector2)c.transform.position + c.offset;
                Vector2 oc = centre - origin;
                float along = oc.x * d.x + oc.y * d.y;
                float perp2 = oc.x * oc.x + oc.y * oc.y - along * along;
                if (perp2 > c.radius * c.radius) continue;
                float half = (float)Math.Sqrt(c.radius * c.radius - perp2);
                if (along + half < 0) continue;
                float enter = Math.Max(0f, along - half);
                if (enter > distance) continue;
                hits.Add(new RaycastHit2D { collider = c, distance = enter });
            }
            return hits.OrderBy(h => h.distance).ToArray();
        }
    }

    public static class RectTransformUtility
    {
        // Screen point to the rect's local point, with the rect's centre at half the screen.
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            // The camera and the rect's own position and size play no part here, unlike Unity,
            // which projects the point through them.
            localPoint = new Vector2(screenPoint.x - Screen.width / 2f, screenPoint.y - Screen.height / 2f);
            return rect != null;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene is built at the start of the next frame, as the engine does.
        public static AsyncOperation LoadSceneAsync(string sceneName) => Engine.RequestScene(sceneName);
        public static void LoadScene(string sceneName) => Engine.RequestScene(sceneName);
    }
}
