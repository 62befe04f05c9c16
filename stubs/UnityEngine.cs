// Stand-in for the part of the Unity engine that the game's scripts call. It is not Unity: no
// renderer, no real physics, no input devices. Objects, components, messages, coroutines, scene
// loads and prefs keep the engine's rules; Host.cs drives them as the engine's player loop would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>A destroyed object tests false, as in the engine.</summary>
        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        /// <summary>Removes the object with its children and their components.</summary>
        public static void Destroy(Object o)
        {
            // The cast to GameObject means a component passed here throws, where Unity would
            // destroy only that component. Removal is also immediate here, while Unity defers
            // destruction to the end of the current frame.
            var root = ((GameObject)o).transform;
            foreach (var g in Host.objects.Where(g => g.transform.IsChildOf(root)).ToList())
            {
                g.destroyed = true;
                g.components.ForEach(c => c.destroyed = true);
                Host.objects.Remove(g);
            }
        }

        public static void DontDestroyOnLoad(Object o) => ((GameObject)o).kept = true;

        public static T FindObjectOfType<T>() where T : Object => Host.Live<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            // No Awake or OnEnable runs here, while Unity calls Awake as soon as a component is
            // added; scripts get only Start, from Host.Frame.
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>Calls the named message on every script of the object, as physics does for triggers.</summary>
        public void SendMessage(string methodName, object value)
        {
            // A message that no script receives does nothing here, while Unity's SendMessage logs
            // an error by default.
            foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.Send(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs the routine at once up to its first yield; the player loop resumes it.</summary>
        public void StartCoroutine(IEnumerator routine) => Host.Advance(new Host.Routine { owner = this, body = routine });

        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Send(methodName));

        /// <summary>
        /// Finds a message by its exact name, private or public. A message with a value also reaches
        /// a method of that name with no parameters.
        /// </summary>
        internal object Send(string message, object value = null)
        {
            var methods = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(m => m.Name == message).ToList();
            var method = methods.FirstOrDefault(m => value != null && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(value));
            if (method != null) return method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, new[] { value }, null);
            method = methods.FirstOrDefault(m => m.GetParameters().Length == 0);
            return method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        Vector3 localPosition;
        Quaternion localRotation = Quaternion.identity;

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
            set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        /// <summary>Setting the parent keeps the world position and rotation; the child then follows it.</summary>
        public Transform parent
        {
            get => parentTransform;
            set { var p = position; var r = rotation; parentTransform = value; position = p; rotation = r; }
        }

        public Vector3 right => rotation * Vector3.right;
        public Vector3 forward => rotation * Vector3.forward;

        public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);
        public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        internal bool IsChildOf(Transform t) => this == t || parentTransform != null && parentTransform.IsChildOf(t);
    }

    public class Camera : Behaviour
    {
        /// <summary>The camera on the active object tagged "MainCamera".</summary>
        public static Camera main => Host.Live<Camera>().FirstOrDefault(c => c.tag == "MainCamera");
    }

    /// <summary>No collisions: only the forces added in a physics step move the body.</summary>
    public class Rigidbody : Component
    {
        public float mass = 1;
        public Vector3 velocity, angularVelocity;
        Vector3 force, torque;

        public void AddForceAtPosition(Vector3 force, Vector3 position)
        {
            this.force += force;
            torque += Vector3.Cross(position - transform.position, force);
        }

        /// <summary>
        /// This differs from Unity's Rigidbody: no gravity is applied, though Unity's is on by
        /// default; torque is divided by mass instead of the inertia tensor; and angularVelocity
        /// never turns the transform.
        /// </summary>
        internal void Step(float dt)
        {
            velocity += force / mass * dt;
            angularVelocity += torque / mass * dt;
            transform.position += velocity * dt;
            force = torque = Vector3.zero;
        }
    }

    public class Collider : Component { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        /// <summary>
        /// This stays true once called, while Unity's isPlaying turns false when the clip ends, and
        /// Play without a clip plays nothing.
        /// </summary>
        public void Play() => isPlaying = true;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Sprite : Object { }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        public static float time, deltaTime, fixedDeltaTime = 0.02f, timeScale = 1;
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed here, while Unity reports the real screen or window size; the joystick
        /// radius test relies on 1080 and 1920.
        /// </summary>
        public static int width = 1920, height = 1080;
    }

    public enum SystemLanguage { English, Turkish, Unknown }

    public static class Application
    {
        public static string loadedLevelName => Host.scene < 0 ? "" : Host.Scenes[Host.scene];
        public static int loadedLevel => Host.scene;

        /// <summary>From the process's culture: tr is Turkish, en English, any other Unknown.</summary>
        public static SystemLanguage systemLanguage => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName switch
        {
            "tr" => SystemLanguage.Turkish,
            "en" => SystemLanguage.English,
            _ => SystemLanguage.Unknown,
        };

        /// <summary>Takes effect at the end of the frame, as in the engine.</summary>
        public static void LoadLevel(string name) => LoadLevel(Array.IndexOf(Host.Scenes, name));

        public static void LoadLevel(int index)
        {
            // An unknown name arrives as index -1. Unity reports such a scene as an error, while
            // here it only goes to Host.Logged; neither queues a load.
            if (index < 0 || index >= Host.Scenes.Length) Debug.Log("Level not in the build: " + index);
            else Host.loading = index;
        }

        /// <summary>No browser here: the address is recorded for the host.</summary>
        public static void OpenURL(string url) => Host.Opened.Add(url);
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class QualitySettings
    {
        internal static int level;
        public static int GetQualityLevel() => level;
        public static void SetQualityLevel(int index) => level = Math.Clamp(index, 0, 5);
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Logged.Add(message?.ToString());
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Host.KeysDown.Contains(key);
    }

    public static class GUI
    {
        public static Color color = Color.white;
        public static int depth;

        public static void Label(Rect position, string text) => Host.Drawn.Add(new Host.Drawing("Label", position, text, null, color, depth));

        public static bool Button(Rect position, string text)
        {
            Host.Drawn.Add(new Host.Drawing("Button", position, text, null, color, depth));
            return Host.Clicked == text;
        }

        public static void DrawTexture(Rect position, Texture image) => Host.Drawn.Add(new Host.Drawing("Texture", position, null, image, color, depth));
    }

    public static class Mathf
    {
        public const float Deg2Rad = MathF.PI / 180;
        public static float Clamp01(float value) => Math.Clamp(value, 0, 1);
        public static float Round(float f) => MathF.Round(f);
        public static int RoundToInt(float f) => (int)MathF.Round(f);
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1, 1);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new Vector2(0, 0);
        public float magnitude => MathF.Sqrt(x * x + y * y);
        public static Vector2 ClampMagnitude(Vector2 v, float max) => v.magnitude > max ? v / v.magnitude * max : v;
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static Vector2 operator /(Vector2 a, float d) => new Vector2(a.x / d, a.y / d);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
        public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            var n = axis / axis.magnitude;
            float half = angle * Mathf.Deg2Rad / 2, s = MathF.Sin(half);
            return new Quaternion(n.x * s, n.y * s, n.z * s, MathF.Cos(half));
        }

        /// <summary>Turns around z, then x, then y, as the engine does.</summary>
        public static Quaternion Euler(float x, float y, float z) => AngleAxis(y, Vector3.up) * AngleAxis(x, Vector3.right) * AngleAxis(z, Vector3.forward);

        public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var u = new Vector3(q.x, q.y, q.z);
            var t = Vector3.Cross(u, v) * 2;
            return v + t * q.w + Vector3.Cross(u, t);
        }
    }
}
