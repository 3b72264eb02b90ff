// A stand-in for the Unity engine, not Unity: the members that src/ calls, and a plain scene, frame step
// and message sender that the host, example/Play.cs, drives.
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
        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
        public static Vector3 down => new Vector3(0, -1, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public Vector3 normalized => this * (1f / MathF.Max(MathF.Sqrt(x * x + y * y + z * z), 1e-5f));
        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion identity => default;
        public static Quaternion Euler(Vector3 euler) => new Quaternion { eulerAngles = euler };
    }

    public class Transform
    {
        public GameObject gameObject;
        public Transform parent;
        public Vector3 position;
        public Quaternion rotation;

        // Moves along the object's own axes: the step is turned about z, then x, then y.
        public void Translate(Vector3 v)
        {
            Vector3 a = rotation.eulerAngles * (MathF.PI / 180f);
            Turn(ref v.x, ref v.y, a.z);
            Turn(ref v.y, ref v.z, a.x);
            Turn(ref v.z, ref v.x, a.y);
            position += v;
        }

        static void Turn(ref float a, ref float b, float angle)
        {
            (a, b) = (a * MathF.Cos(angle) - b * MathF.Sin(angle), a * MathF.Sin(angle) + b * MathF.Cos(angle));
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        internal Component Clone(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);

        /// <summary>
        /// This stub copies components memberwise and keeps the original's name and tag, with no
        /// children. Unity clones the whole hierarchy, adds (Clone) to the name and points
        /// references inside the copied object at the copy.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var g = new GameObject(original.name) { tag = original.tag };
            g.transform.position = position;
            g.transform.rotation = rotation;
            foreach (var c in original.components)
                g.components.Add(c.Clone(g));
            return g;
        }

        /// <summary>
        /// Removal happens at once here, while Unity destroys the object after the current frame's
        /// update loop.
        /// </summary>
        public static void Destroy(GameObject obj) => Engine.scene.Remove(obj);
    }

    public class GameObject
    {
        public string name, tag;
        public bool activeSelf = true;
        public Transform transform;
        internal bool started;
        internal List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.scene.Add(this);
        }

        public bool activeInHierarchy => activeSelf && Engine.scene.Contains(this) && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => activeSelf = value;
        public bool CompareTag(string t) => tag == t;
        public static GameObject Find(string n) => Engine.scene.FirstOrDefault(g => g.name == n && g.activeInHierarchy);
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        // Calls the method of that name, private ones too, on each component, as Unity finds them.
        public void SendMessage(string method, object value = null)
        {
            if (activeInHierarchy)
                foreach (var c in components)
                    c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, value == null ? null : new[] { value });
        }
    }

    public record Collision(GameObject gameObject);

    public record WaitForSeconds(float seconds);

    public static class Time
    {
        public static float deltaTime;
    }

    // pressed holds the frame's key names, "mouse down" and "mouse up".
    public static class Input
    {
        public static HashSet<string> pressed = new();
        public static float axis;
        public static bool GetKeyDown(string key) => pressed.Contains(key);
        public static float GetAxisRaw(string name) => axis;
        /// <summary>
        /// The button argument is ignored, so any button counts, unlike Unity, which checks 0, 1
        /// and 2 separately.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => pressed.Contains("mouse down");
        public static bool GetMouseButtonUp(int button) => pressed.Contains("mouse up");
    }

    public static class Application
    {
        public static event Action quitting;
        public static void Quit() => quitting?.Invoke();
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public static class Random
    {
        static System.Random random = new();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Engine
    {
        public static Dictionary<string, Action> scenes = new();
        public static List<GameObject> scene = new();
        public static string loaded;
        static float now;
        static List<(MonoBehaviour owner, IEnumerator routine, float at)> routines = new();

        public static void Load(string name)
        {
            scene.Clear();
            loaded = name;
            scenes[name]();
        }

        internal static void Run(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((owner, routine, now + ((routine.Current as WaitForSeconds)?.seconds ?? 0f)));
        }

        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            now += deltaTime;
            foreach (var g in scene.ToArray())
                if (g.activeInHierarchy)
                {
                    if (!g.started)
                        g.SendMessage("Start");
                    g.started = true;
                    g.SendMessage("Update");
                    g.SendMessage("FixedUpdate");
                }
            foreach (var r in routines.ToArray())
                if (!r.owner.gameObject.activeInHierarchy)
                    routines.Remove(r);
                else if (now >= r.at)
                {
                    routines.Remove(r);
                    Run(r.owner, r.routine);
                }
            // Objects touch when nearer than half a unit on both x and y.
            var live = scene.Where(g => g.activeInHierarchy).ToArray();
            foreach (var a in live)
                foreach (var b in live)
                    if (a != b && MathF.Abs(a.transform.position.x - b.transform.position.x) < 0.5f && MathF.Abs(a.transform.position.y - b.transform.position.y) < 0.5f)
                        a.SendMessage("OnCollisionStay", new Collision(b));
            Input.pressed.Clear();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Slider : Component
    {
        public float value;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// This stub loads at once, clearing the scene before returning, while Unity finishes the
        /// load in the next frame.
        /// </summary>
        public static void LoadScene(string name) => Engine.Load(name);
    }
}
