// Stand-in for the game engine's scripting API (UnityEngine): only the members that the scripts
// in src/ and the start in host/ call. Nothing is drawn; Engine.cs runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
        public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
        public float this[int i] => i == 0 ? x : i == 1 ? y : z;
        public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
    }

    /// <summary>Rotations in the engine's convention: Euler angles in degrees, applied z, x, then y.</summary>
    public struct Quaternion
    {
        N.Quaternion q;
        const float Degrees = MathF.PI / 180f;
        public static Quaternion identity => new Quaternion { q = N.Quaternion.Identity };
        public static Quaternion Euler(float x, float y, float z) =>
            new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll(y * Degrees, x * Degrees, z * Degrees) };
        public static Quaternion Euler(Vector3 angles) => Euler(angles.x, angles.y, angles.z);
        public static Quaternion Inverse(Quaternion r) => new Quaternion { q = N.Quaternion.Inverse(r.q) };
        public static Quaternion Slerp(Quaternion a, Quaternion b, float t) =>
            new Quaternion { q = N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0f, 1f)) };
        public static Quaternion LookRotation(Vector3 forward)
        {
            float length = forward.magnitude;
            if (length == 0) return identity;
            return Euler(-MathF.Asin(forward.y / length) / Degrees, MathF.Atan2(forward.x, forward.z) / Degrees, 0);
        }
        public Vector3 eulerAngles
        {
            get
            {
                Vector3 f = this * Vector3.forward, r = this * Vector3.right, u = this * Vector3.up;
                float Angle(float radians) => (radians / Degrees + 360f) % 360f;
                return new Vector3(Angle(MathF.Asin(Math.Clamp(-f.y, -1f, 1f))), Angle(MathF.Atan2(f.x, f.z)), Angle(MathF.Atan2(r.y, u.y)));
            }
        }
        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion { q = a.q * b.q };
        public static Vector3 operator *(Quaternion r, Vector3 v)
        {
            var t = N.Vector3.Transform(new N.Vector3(v.x, v.y, v.z), r.q);
            return new Vector3(t.X, t.Y, t.Z);
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1);
        public static Color gray => new Color(0.5f, 0.5f, 0.5f);
        public static Color green => new Color(0, 1, 0);
        public static Color red => new Color(1, 0, 0);
        public override string ToString() => $"RGBA({r:F1}, {g:F1}, {b:F1}, {a:F1})";
    }

    public class Object
    {
        string objectName;
        internal bool destroyed;
        public virtual string name { get => objectName; set => objectName = value; }
        internal virtual bool Dead => destroyed;
        public static implicit operator bool(Object o) => o != null && !o.Dead;

        /// <summary>Copies a GameObject, or a component's GameObject, with its components and children.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            GameObject copy = source.Copy(null);
            copy.name += "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return original is Component c ? copy.components[source.components.IndexOf(c)] : copy;
        }

        /// <summary>
        /// This stub removes the object at once and takes only GameObjects, throwing on a
        /// component. Unity defers destruction to the end of the frame and can destroy a single
        /// component.
        /// </summary>
        public static void Destroy(Object o)
        {
            var go = (GameObject)o;
            go.destroyed = true;
            Engine.objects.Remove(go);
            foreach (Transform child in go.transform.children.ToArray()) Destroy(child.gameObject);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => active = value;
        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            // This stub sends Awake even to an inactive object, and never sends OnEnable. Unity
            // calls Awake only once the object is active, and calls OnEnable with it.
            if (c is MonoBehaviour b) Engine.Send(b, "Awake");
            return c;
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
        public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);

        internal GameObject Copy(Transform parent)
        {
            var copy = new GameObject(name) { tag = tag, active = active };
            copy.transform.parent = parent;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            copy.transform.localScale = transform.localScale;
            // Cloned components keep the original field values, so references to objects inside
            // the copied hierarchy still point at the originals. Unity's Instantiate redirects
            // such references to the copies.
            foreach (Component c in components.Where(c => c is not Transform)) copy.components.Add(c.Copy(copy));
            foreach (MonoBehaviour b in copy.components.OfType<MonoBehaviour>()) Engine.Send(b, "Awake");
            foreach (Transform child in transform.children.ToArray()) child.gameObject.Copy(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        internal override bool Dead => destroyed || gameObject.destroyed;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

        internal Component Copy(GameObject owner)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(string methodName) => Engine.StartCoroutine(this, methodName, null);
        public void StartCoroutine(string methodName, object value) => Engine.StartCoroutine(this, methodName, value);
        public static void print(object message) => Console.WriteLine(message);
    }

    /// <summary>Position, rotation and scale; a child's position and rotation are relative to its parent.</summary>
    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Vector3 position
        {
            // This stub ignores the parent's scale. Unity's world position also scales the local
            // position by it.
            get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public Vector3 localEulerAngles
        {
            get => localRotation.eulerAngles;
            set => localRotation = Quaternion.Euler(value);
        }

        public Vector3 forward => rotation * Vector3.forward;
        public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);
        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
        public Transform Find(string name) => children.FirstOrDefault(c => c.name == name);
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
    }

    public class Collision
    {
        public Collider collider;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    /// <summary>An axis-aligned box of size times the object's scale, centred on the object.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        /// <summary>
        /// This box uses only local scale and never turns. Unity rotates a box collider with its
        /// object and scales it by the world scale.
        /// </summary>
        internal Vector3 min => transform.position - Vector3.Scale(size, transform.localScale) * 0.5f;
        internal Vector3 max => transform.position + Vector3.Scale(size, transform.localScale) * 0.5f;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit) => Raycast(ray.origin, ray.direction, out hit, float.PositiveInfinity);

        /// <summary>The nearest box along the ray within maxDistance; a box that holds the origin is not hit.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
        {
            hit = default;
            Vector3 d = direction * (1f / direction.magnitude);
            foreach (BoxCollider box in Engine.Boxes())
            {
                Vector3 min = box.min, max = box.max;
                float near = float.NegativeInfinity, far = float.PositiveInfinity;
                for (int a = 0; a < 3; a++)
                {
                    if (d[a] == 0)
                    {
                        if (origin[a] < min[a] || origin[a] > max[a]) far = float.NegativeInfinity;
                        continue;
                    }
                    float t1 = (min[a] - origin[a]) / d[a], t2 = (max[a] - origin[a]) / d[a];
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (near > 0 && near <= far && near <= maxDistance)
                {
                    maxDistance = near;
                    hit = new RaycastHit { collider = box, point = origin + d * near };
                }
            }
            return hit.collider != null;
        }
    }

    /// <summary>
    /// This stub's ScreenPointToRay takes world-unit offsets and casts parallel rays. Unity's takes
    /// pixel coordinates and, for a perspective camera, spreads rays out from the camera's
    /// position.
    /// </summary>
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();

        /// <summary>Screen points are offsets in world units from the camera across its view; the ray runs along its forward.</summary>
        public Ray ScreenPointToRay(Vector3 position) =>
            new Ray(transform.position + transform.rotation * new Vector3(position.x, position.y, 0), transform.forward);
    }

    public enum KeyCode { Escape, F, P }
    public enum TouchPhase { Began }

    public struct Touch
    {
        public TouchPhase phase;
    }

    /// <summary>The host sets the pointer and this frame's press, release and key; a touch begins with the press.</summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool press, release;
        public static KeyCode? key;
        public static bool GetMouseButtonDown(int button) => button == 0 && press;
        public static bool GetMouseButtonUp(int button) => button == 0 && release;
        public static bool GetKeyDown(KeyCode code) => key == code;
        public static int touchCount => press ? 1 : 0;
        /// <summary>
        /// This stub ignores the index and always returns a just-begun touch, even when touchCount
        /// is 0. Unity returns the touch at that index with its real phase.
        /// </summary>
        public static Touch GetTouch(int index) => new Touch { phase = TouchPhase.Began };
    }

    public static class Time
    {
        public static float deltaTime, time, timeScale = 1f;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Application
    {
        public static int loadedLevel => Engine.level;
        public static string loadedLevelName => Engine.scenes[Engine.level].name;
        public static void LoadLevel(int index) => Engine.Load(index, index.ToString());
        public static void LoadLevel(string name) =>
            Engine.Load(Engine.scenes.FindIndex(s => string.Equals(s.name, name, StringComparison.OrdinalIgnoreCase)), name);
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        /// <summary>
        /// Values live only in memory for this run. Unity's PlayerPrefs keep them between sessions.
        /// </summary>
        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Debug
    {
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class AnimationClip : Object { }
    public class AudioClip : Object { }

    /// <summary>Keeps the name of the clip it was last asked to play.</summary>
    public class Animation : Behaviour
    {
        public string playing { get; private set; }
        public void CrossFade(string animation, float fadeLength = 0.3f) => playing = animation;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public float GetFloat(string name) => floats.TryGetValue(name, out float value) ? value : 0f;
        public void SetFloat(string name, float value) => floats[name] = value;
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("PlayOneShot " + clip.name);
    }

    public class Material
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public Material[] materials = { new Material() };
    }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
    }

    public class TextMesh : Component
    {
        public string text;
    }
}
