/*
 * Stand-in for the rest of the Unity engine that the scripts use: PlayerPrefs (typed keys in a file
 * under persistentDataPath, read and set on the main thread only, as Unity's), Application, Time,
 * Input, Debug, WWW, the yield instructions, and the physics, audio, animation and rendering
 * components, which only keep what the scripts set (an Animator also runs the clip that the host
 * gave a state it plays): this stand-in has no physics, sound or rendering.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }

    public enum RuntimePlatform { OSXEditor, WindowsEditor, LinuxEditor, LinuxPlayer, Android, IPhonePlayer }
    /// <summary>
    /// The members are numbered 0 to 9 in order, not with Unity's KeyCode values, so casts between
    /// keys and integers give other numbers.
    /// </summary>
    public enum KeyCode { None, Backspace, Tab, Return, Escape, Space, UpArrow, DownArrow, RightArrow, LeftArrow }
    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }
    public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }
    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, (char type, string value)> keys = new Dictionary<string, (char, string)>();
        static string File => Path.Combine(Application.persistentDataPath, "playerprefs.txt");

        internal static void Load()
        {
            keys = new Dictionary<string, (char, string)>();
            if (!System.IO.File.Exists(File)) return;
            foreach (var line in System.IO.File.ReadAllLines(File))
            {
                var parts = line.Split('\t');
                if (parts.Length == 3) keys[Uri.UnescapeDataString(parts[1])] = (parts[0][0], Uri.UnescapeDataString(parts[2]));
            }
        }

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            System.IO.File.WriteAllLines(File, keys.Select(k => k.Value.type + "\t" + Uri.EscapeDataString(k.Key) + "\t" + Uri.EscapeDataString(k.Value.value)));
        }

        static void MainThread()
        {
            if (Environment.CurrentManagedThreadId != Engine.mainThread) throw new InvalidOperationException("PlayerPrefs can only be called from the main thread.");
        }
        static string Get(string key, char type) { MainThread(); return keys.TryGetValue(key, out var v) && v.type == type ? v.value : null; }
        static void Set(string key, char type, string value) { MainThread(); keys[key] = (type, value); }
        public static int GetInt(string key, int defaultValue = 0) => Get(key, 'i') is string s ? int.Parse(s) : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => Get(key, 'f') is string s ? float.Parse(s, System.Globalization.CultureInfo.InvariantCulture) : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Get(key, 's') ?? defaultValue;
        public static void SetInt(string key, int value) => Set(key, 'i', value.ToString());
        public static void SetFloat(string key, float value) => Set(key, 'f', value.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
        public static void SetString(string key, string value) => Set(key, 's', value);
        public static bool HasKey(string key) { MainThread(); return keys.ContainsKey(key); }
    }

    public static class Application
    {
        public static string persistentDataPath { get; internal set; } = ".";
        public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        /// <summary>
        /// The platform, product name and identifier are fixed values here, where Unity reports the
        /// running platform and the project's player settings.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static string productName => "Car Game";
        public static string identifier => "com.example.cargame";
        public static bool quitRequested { get; internal set; }
        /// <summary>
        /// The URL is only printed, where Unity opens it.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("Application.OpenURL: " + url);
        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            PlayerPrefs.Save();
            quitRequested = true;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; } = Engine.FrameStep;
        public static float timeScale { get; set; } = 1;
    }

    public static class Input
    {
        static HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>(), now = new HashSet<KeyCode>(),
            down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        internal static void Reset() { held.Clear(); pressed.Clear(); now.Clear(); down.Clear(); up.Clear(); }
        internal static void Set(KeyCode key, bool hold)
        {
            if (!hold) { held.Remove(key); return; }
            held.Add(key);
            pressed.Add(key);
        }
        internal static void NextFrame()
        {
            down = new HashSet<KeyCode>(pressed);
            pressed.Clear();
            up = new HashSet<KeyCode>(now.Where(k => !held.Contains(k)));
            now = new HashSet<KeyCode>(held);
        }
        public static bool GetKey(KeyCode key) => now.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }

    /// <summary>A web request on a real HTTP client; a coroutine that yields it waits until it is done.</summary>
    public class WWW
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
        readonly Task<string> request;
        public WWW(string url)
        {
            request = Task.Run(async () =>
            {
                var response = await client.GetAsync(url);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsStringAsync();
            });
        }
        public bool isDone => request.IsCompleted;
        public string error => request.IsFaulted ? request.Exception.GetBaseException().Message : null;
        public string text => request.IsCompletedSuccessfully ? request.Result : "";
    }

    public class Rigidbody : Component
    {
        public float mass = 1;
        public bool isKinematic;
        public Vector3 velocity, centerOfMass, force, torque;
        public RigidbodyInterpolation interpolation;
        public RigidbodyConstraints constraints;
        /// <summary>
        /// The mode is ignored and the force is only added into the force field, so nothing moves
        /// the body, unlike Unity, where the physics step changes its velocity in a way that
        /// depends on the mode.
        /// </summary>
        public void AddForce(Vector3 f, ForceMode mode = ForceMode.Force) => force += f;
        public void AddTorque(Vector3 t, ForceMode mode = ForceMode.Force) => torque += t;
    }

    public class Collider : Component
    {
        public bool enabled = true, isTrigger;
        public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();
    }
    public class BoxCollider : Collider { public Vector3 center, size = Vector3.one; }
    public class WheelCollider : Collider
    {
        public float motorTorque, brakeTorque, steerAngle;
        /// <summary>
        /// The wheel's own transform is returned, unlike Unity, which gives the pose from the
        /// wheel's suspension and spin.
        /// </summary>
        public void GetWorldPose(out Vector3 pos, out Quaternion quat) { pos = transform.position; quat = transform.rotation; }
    }

    public class Collision
    {
        public Collision(Collider other) { collider = other; }
        public Collider collider { get; }
        /// <summary>The other collider, as the scripts read it.</summary>
        public Collider other => collider;
        public GameObject gameObject => collider.gameObject;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1, pitch = 1;
        public bool isPlaying;
        /// <summary>
        /// Play only sets isPlaying, which stays true until Stop is called, whereas Unity plays the
        /// clip and clears isPlaying when it ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }
    public static class AudioListener { public static float volume { get; set; } = 1; }

    public class Animator : Behaviour
    {
        public string state;
        /// <summary>What a state does when it is played, as the scene's clips would; the host fills it.</summary>
        public readonly Dictionary<string, Action> clips = new Dictionary<string, Action>();
        public void Play(string stateName, int layer = -1, float normalizedTime = 0)
        {
            state = stateName;
            if (clips.TryGetValue(stateName, out var clip)) clip();
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
    }

    public class Texture : Object { }
    public class Texture2D : Texture
    {
        public int width, height;
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        /// <summary>Reads a PNG's or a JPEG's size; other data is refused.</summary>
        public bool LoadImage(byte[] data)
        {
            if (data.Length > 24 && data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
            {
                width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
                height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
                return true;
            }
            for (int i = 2; data.Length > 3 && data[0] == 0xFF && data[1] == 0xD8 && i + 9 < data.Length;)
            {
                if (data[i] != 0xFF) return false;
                int marker = data[i + 1], length = data[i + 2] << 8 | data[i + 3];
                if (marker >= 0xC0 && marker <= 0xC3)
                {
                    height = data[i + 5] << 8 | data[i + 6];
                    width = data[i + 7] << 8 | data[i + 8];
                    return true;
                }
                i += 2 + length;
            }
            return false;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        /// <summary>
        /// The pivot is dropped, where Unity's sprite keeps it.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect };
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        public readonly HashSet<string> keywords = new HashSet<string>();
        public Material(string name) { this.name = name; }
        public Texture mainTexture { get; set; }
        public void SetFloat(string property, float value) => properties[property] = value;
        public float GetFloat(string property) => properties.TryGetValue(property, out var v) ? (float)v : 0;
        public void SetTexture(string property, Texture value) => properties[property] = value;
        public Texture GetTexture(string property) => properties.TryGetValue(property, out var v) ? (Texture)v : null;
        public void EnableKeyword(string keyword) => keywords.Add(keyword);
    }

    public class Mesh : Object { }
    public class MeshFilter : Component { public Mesh mesh; }
    public class Renderer : Component
    {
        public Material[] materials = new Material[1];
        /// <summary>
        /// The first slot is read and written directly and starts as null, unlike Unity, where
        /// reading material gives the renderer its own copy of the material.
        /// </summary>
        public Material material { get => materials[0]; set => materials[0] = value; }
    }
    public class MeshRenderer : Renderer { }
}
