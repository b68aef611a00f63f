// A plain stand-in for the Unity engine (the engine is not rebuilt): the members the game's scripts
// call, a frame loop of 0.02 s steps of game time that the host runs, scene loading, input that the
// host sets and plain box physics. Audio, the platform's URL handler and Unity Ads print one line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        // Equal when the difference is tiny, as in Unity.
        public static bool operator ==(Vector3 a, Vector3 b)
        {
            Vector3 d = a - b;
            return d.x * d.x + d.y * d.y + d.z * d.z < 1e-5f * 1e-5f;
        }

        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

    public class Object
    {
        public string name;
        internal bool destroyed;

        // A destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) =>
            a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static void Destroy(Object obj, float t = 0)
        {
            if (t > 0) {
                Engine.Run(obj, DestroyLater(obj, t));
            } else {
                // With no delay this stub destroys the object at once, so it already equals null
                // on the next line; Unity delays destruction until after the current Update loop.
                obj.Kill();
            }
        }

        static IEnumerator DestroyLater(Object obj, float t)
        {
            yield return new WaitForSeconds(t);
            obj.Kill();
        }

        internal virtual void Kill() { destroyed = true; }

        /// <summary>
        /// Only a GameObject is accepted here, because the cast throws otherwise; Unity also takes
        /// a component and keeps that component's whole GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }

        // Copies the object with its components and tag; the copy is active, so a prefab that the
        // host keeps inactive never runs itself.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = (GameObject)original;
            // Unity gives an inactive original an inactive copy and also clones its children; this
            // stub makes an active copy of the object alone.
            GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            foreach (Component c in source.components.Skip(1)) {
                Component k = (Component)c.MemberwiseClone();
                k.gameObject = copy;
                copy.components.Add(k);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = source.transform.localScale;
            return copy;
        }

        public static T[] FindObjectsOfType<T>() where T : Object =>
            Engine.objects.Where(o => o.activeSelf).SelectMany(o => o.components.Prepend<Object>(o)).OfType<T>().ToArray();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        internal List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        // The stand-in has no hierarchy, so this looks at the object itself.
        public T GetComponentInChildren<T>() => GetComponent<T>();

        /// <summary>
        /// Only the flag changes in this stub; Unity also calls OnEnable or OnDisable on the
        /// object's behaviours.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public void SendMessage(string methodName, object value = null)
        {
            // A message that no behaviour handles is dropped silently in this stub, whereas Unity
            // by default logs an error when nothing receives it.
            foreach (MonoBehaviour b in GetComponents<MonoBehaviour>()) {
                b.Call(methodName, value);
            }
        }

        public static GameObject Find(string name) => Engine.objects.Find(o => o.activeSelf && o.name == name);

        internal override void Kill()
        {
            base.Kill();
            components.ForEach(c => c.destroyed = true);
            Engine.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
    }

    // Without a hierarchy, local and world positions are the same.
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation;

        public Vector3 position { get => localPosition; set => localPosition = value; }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) { Engine.Run(this, routine); }

        public void StartCoroutine(string methodName)
        {
            StartCoroutine((IEnumerator)GetType().GetMethod(methodName, Engine.Any).Invoke(this, null));
        }

        internal void Call(string methodName, object value = null)
        {
            MethodInfo m = GetType().GetMethod(methodName, Engine.Any);
            if (m != null && this != null) {
                m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Camera : Component
    {
        public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.tag == "MainCamera");
    }

    public class Material : Object
    {
        public Color color;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material sharedMaterial;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;

        public void Play() { Console.WriteLine("Audio " + clip.name); }
    }

    public enum ForceMode { Impulse }

    // Mass is 1.
    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public void AddForce(Vector3 force, ForceMode mode) { velocity += force; }
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);

        internal bool Overlaps(BoxCollider other)
        {
            Vector3 d = transform.position + center - other.transform.position - other.center;
            Vector3 s = (size + other.size) * 0.5f;
            return Math.Abs(d.x) < s.x && Math.Abs(d.y) < s.y && Math.Abs(d.z) < s.z;
        }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

        // Moves every rigidbody, then sends the Enter messages for each pair that has just begun to
        // overlap. There is no bounce.
        internal static void Simulate(float dt)
        {
            foreach (Rigidbody body in Object.FindObjectsOfType<Rigidbody>()) {
                body.velocity += gravity * dt;
                body.transform.position += body.velocity * dt;
            }
            BoxCollider[] all = Object.FindObjectsOfType<BoxCollider>();
            var now = new HashSet<(BoxCollider, BoxCollider)>();
            for (int i = 0; i < all.Length; i++) {
                for (int j = i + 1; j < all.Length; j++) {
                    BoxCollider a = all[i], b = all[j];
                    if (a == null || b == null || a.GetComponent<Rigidbody>() == null && b.GetComponent<Rigidbody>() == null || !a.Overlaps(b)) {
                        continue;
                    }
                    now.Add((a, b));
                    if (touching.Contains((a, b))) {
                        continue;
                    }
                    if (a.isTrigger || b.isTrigger) {
                        a.gameObject.SendMessage("OnTriggerEnter", b);
                        b.gameObject.SendMessage("OnTriggerEnter", a);
                    } else {
                        // Solid contacts only send the message here: the bodies pass through each
                        // other, and a handler with a parameter gets null, unlike Unity, which
                        // stops the bodies and passes a Collision.
                        a.gameObject.SendMessage("OnCollisionEnter");
                        b.gameObject.SendMessage("OnCollisionEnter");
                    }
                }
            }
            touching = now;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float time;
        public static float deltaTime;
    }

    public static class Input
    {
        // Set by the host.
        public static HashSet<string> held = new HashSet<string>();

        public static bool GetButton(string buttonName) => held.Contains(buttonName);
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Application
    {
        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
    }

    // The frame loop, run by the host.
    public static class Engine
    {
        internal const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static List<GameObject> objects = new List<GameObject>();
        static List<Routine> routines = new List<Routine>();

        class Routine
        {
            public Object owner;
            public IEnumerator body;
            public float at;
        }

        internal static void Run(Object owner, IEnumerator body)
        {
            Routine r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Resume(r);
        }

        // A routine ends with its owner; WaitForSeconds counts scaled time.
        static void Resume(Routine r)
        {
            // Only the destruction of the owner ends a routine here; Unity also stops a
            // behaviour's coroutines when its GameObject is deactivated.
            if (r.owner == null || !r.body.MoveNext()) {
                routines.Remove(r);
            } else {
                r.at = Time.time + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
            }
        }

        static void Each(string methodName)
        {
            foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>()) {
                if (b.started && b.gameObject.activeSelf) {
                    b.Call(methodName);
                }
            }
        }

        // One step of 0.02 s: a pending scene load, Start, FixedUpdate and physics while time runs,
        // Update, then coroutines and delayed destroys.
        public static void Step()
        {
            SceneManagement.SceneManager.Apply();
            foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>()) {
                if (!b.started && b.gameObject.activeSelf) {
                    b.started = true;
                    b.Call("Start");
                }
            }
            Time.deltaTime = 0.02f * Time.timeScale;
            if (Time.deltaTime > 0) {
                Each("FixedUpdate");
                Physics.Simulate(Time.deltaTime);
            }
            Time.time += Time.deltaTime;
            Each("Update");
            foreach (Routine r in routines.ToArray()) {
                if (Time.time >= r.at - 0.001f) {
                    Resume(r);
                }
            }
        }

        // A fresh start of the player: every object goes, kept ones too.
        public static void Reset()
        {
            objects.ToList().ForEach(o => o.Kill());
            routines.Clear();
            Time.time = 0;
            Time.timeScale = 1;
            Input.held.Clear();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        public Color color = new Color(1, 1, 1, 1);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The build settings: the scenes in build order, each built in code by the host.
        public static List<(string name, Action build)> scenes = new List<(string name, Action build)>();
        static int next = -1;

        public static void LoadScene(string sceneName) { LoadScene(scenes.FindIndex(s => s.name == sceneName)); }

        // Takes effect once the current step ends.
        public static void LoadScene(int sceneBuildIndex) { next = sceneBuildIndex; }

        internal static void Apply()
        {
            if (next < 0) {
                return;
            }
            Engine.objects.Where(o => !o.kept).ToList().ForEach(o => o.Kill());
            Action build = scenes[next].build;
            next = -1;
            build();
        }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        /// <summary>
        /// Always ready in this stub; in Unity Ads this is false until an ad has loaded.
        /// </summary>
        public static bool IsReady() => true;

        public static void Show() { Console.WriteLine("Unity ad shown"); }
    }
}
