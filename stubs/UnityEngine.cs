// Stand-in for the Unity 4 engine (UnityEngine.dll), which can't be had here. It holds only what the
// game's scripts call, plus Engine, the host's side: level builders, the frame step and key presses.
// Nothing is drawn and no sound is played; objects, messages, coroutines and game time are real.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>
        /// As in Unity, a destroyed object counts as false.
        /// </summary>
        public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be copied here, since the cast throws on anything else, and
            // the rotation is ignored. Unity also clones a component's object and applies the
            // rotation.
            var copy = ((GameObject) original).Copy(null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            return copy;
        }

        public static void Destroy(Object obj, float t) => Engine.doomed.Add((obj, Engine.now + t));

        public static void DontDestroyOnLoad(Object target) => ((GameObject) target).kept = true;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public string tag = "Untagged";

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.roots.Add(transform);
        }

        /// <summary>
        /// Only the flag changes: OnEnable and OnDisable are not called as in Unity, and a newly
        /// active script gets Awake and Start at the next Step.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => (T) components.Find(c => c is T);

        public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

        /// <summary>
        /// Calls the method on every component that has it, public or not; one that returns
        /// IEnumerator runs as a coroutine.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components.ToArray())
            {
                var method = component.GetType().GetMethod(methodName, Engine.Flags);
                // A component without the method is passed over silently, and having no receiver
                // at all gives no error, unlike Unity's default, which logs one.
                if (method == null) continue;
                var result = Engine.Call(component, method, method.GetParameters().Length == 0 ? null : new[] { value });
                if (result is IEnumerator routine) ((MonoBehaviour) component).StartCoroutine(routine);
            }
        }

        /// <summary>
        /// Finds an active object by name, or by a path of names; a leading '/' starts at a root.
        /// </summary>
        public static GameObject Find(string name)
        {
            var path = name.Split('/');
            return Engine.All().FirstOrDefault(o => o.activeInHierarchy && o.EndsIn(path));
        }

        bool EndsIn(string[] path)
        {
            var t = transform;
            for (var i = path.Length - 1; i >= 0; i--, t = t.parent)
            {
                if (i == 0 && path[0] == "") return t == null;
                if (t == null || t.name != path[i]) return false;
            }
            return true;
        }

        internal GameObject Copy(Transform parent)
        {
            var copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
            copy.transform.parent = parent;
            copy.transform.position = transform.position;
            // Skip(1) passes over the Transform that the constructor made. Copies are memberwise,
            // so a field that pointed into the original still points there, whereas Unity remaps
            // references within the cloned hierarchy.
            foreach (var component in components.Skip(1)) copy.components.Add(component.CopyTo(copy));
            foreach (var child in transform.children) child.gameObject.Copy(copy.transform);
            return copy;
        }

        internal void DestroyNow()
        {
            foreach (var child in transform.children.ToArray()) child.gameObject.DestroyNow();
            transform.siblings.Remove(transform);
            // No OnDestroy message is sent, unlike Unity.
            destroyed = true;
            foreach (var component in components) component.destroyed = true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public Camera camera => GetComponent<Camera>();

        public AudioSource audio => GetComponent<AudioSource>();

        public Animation animation => GetComponent<Animation>();

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal virtual Component CopyTo(GameObject owner)
        {
            var copy = (Component) MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public sealed class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform mParent;

        public Vector3 position;
        public Vector3 eulerAngles;

        internal List<Transform> siblings => mParent?.children ?? Engine.roots;

        public Transform parent
        {
            get => mParent;
            set
            {
                siblings.Remove(this);
                mParent = value;
                siblings.Add(this);
            }
        }

        /// <summary>
        /// Angles are added to each Euler component directly, unlike Unity, which composes the
        /// rotation in local space.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle) =>
            eulerAngles = new Vector3(eulerAngles.x + xAngle, eulerAngles.y + yAngle, eulerAngles.z + zAngle);

        /// <summary>
        /// A child by name, active or not.
        /// </summary>
        public Transform Find(string name) => children.Find(c => c.name == name);
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Runs the routine at once up to its first yield.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = this, routine = routine };
            Engine.Advance(coroutine);
            return coroutine;
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public sealed class Camera : Component
    {
        public Rect rect = new Rect(0, 0, 1, 1);
        public float orthographicSize = 5;

        public static Camera main => Engine.All().FirstOrDefault(o => o.activeInHierarchy && o.tag == "MainCamera")?.GetComponent<Camera>();

        /// <summary>
        /// An orthographic view: orthographicSize is half its height in world units, about the
        /// camera's position, drawn into rect on the screen.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            // For example, with orthographicSize 1 and a full-screen rect, pixelsPerUnit is 600 /
            // 2 = 300. A point one unit right of the camera then maps to (400 + 300, 300) = (700,
            // 300). Camera rotation is ignored.
            float width = rect.width * Screen.width, height = rect.height * Screen.height;
            var pixelsPerUnit = height / (2 * orthographicSize);
            var eye = transform.position;
            return new Vector3(rect.x * Screen.width + width / 2 + (position.x - eye.x) * pixelsPerUnit,
                rect.y * Screen.height + height / 2 + (position.y - eye.y) * pixelsPerUnit, position.z - eye.z);
        }
    }

    public sealed class AudioSource : Component
    {
        public AudioClip clip;
        public float pitch = 1;

        public void Play()
        {
        }

        public void Pause()
        {
        }

        /// <summary>
        /// The clips that PlayOneShot was given, in order, in place of playing them.
        /// </summary>
        public readonly List<AudioClip> oneShots = new List<AudioClip>();

        /// <summary>
        /// volumeScale is ignored.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) => oneShots.Add(clip);
    }

    public sealed class AudioClip : Object
    {
    }

    public sealed class Animator : Component
    {
        public float speed = 1;

        /// <summary>
        /// The state that Play was last given.
        /// </summary>
        public string stateName { get; private set; }

        public void Play(string stateName) => this.stateName = stateName;
    }

    public sealed class Animation : Component
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public AnimationState this[string name] => states.GetValueOrDefault(name);

        /// <summary>
        /// The clip itself is dropped; only a state of that name with speed 1 is kept.
        /// </summary>
        public void AddClip(AnimationClip clip, string newName) => states[newName] = new AnimationState();

        internal override Component CopyTo(GameObject owner)
        {
            var copy = (Animation) base.CopyTo(owner);
            copy.states = states.ToDictionary(s => s.Key, s => new AnimationState { speed = s.Value.speed });
            return copy;
        }
    }

    public sealed class AnimationState
    {
        public float speed = 1;
    }

    public sealed class AnimationClip : Object
    {
    }

    public static class Time
    {
        public static float timeScale = 1;

        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode
    {
        Escape,
        C,
        G,
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.keysDown.Contains(key);
    }

    public static class Application
    {
        public static void LoadLevel(string name)
        {
            Console.WriteLine("LoadLevel " + name);
            Engine.level = name;
        }

        public static void Quit()
        {
            Console.WriteLine("Quit");
            Engine.quit = true;
        }

        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        /// <summary>
        /// Values live only in memory and Engine.Reset clears them, unlike Unity, which keeps them
        /// between runs.
        /// </summary>
        public static int GetInt(string key) => ints.GetValueOrDefault(key);

        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Screen
    {
        public const int width = 800;
        public const int height = 600;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// Leaves max out.
        /// </summary>
        public static int Range(int min, int max) => random.Next(min, max);

        /// <summary>
        /// Takes both ends in.
        /// </summary>
        public static float Range(float min, float max) => min + (max - min) * random.Next() / (float) (int.MaxValue - 1);
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) => (int) Math.Floor(f);

        public static float Round(float f) => MathF.Round(f);

        public static int RoundToInt(float f) => (int) MathF.Round(f);
    }

    public record struct Vector3(float x, float y, float z);

    public record struct Rect(float x, float y, float width, float height);

    public struct Quaternion
    {
        public static Quaternion identity => default;
    }

    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent)
        {
        }
    }

    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }

    public sealed class ExecuteInEditMode : Attribute
    {
    }

    /// <summary>
    /// The host's side: what Unity's player does around the scripts. The host registers a builder
    /// for each level, presses keys and steps frames.
    /// </summary>
    public static class Engine
    {
        public static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();

        /// <summary>
        /// Set by Application.Quit: the host's loop stops.
        /// </summary>
        public static bool quit;

        internal const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static readonly List<Transform> roots = new List<Transform>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<(Object obj, double time)> doomed = new List<(Object, double)>();
        internal static readonly HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>(), started = new HashSet<MonoBehaviour>();
        internal static HashSet<KeyCode> keysPressed = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();
        internal static double now;
        internal static string level;

        /// <summary>
        /// Every object, active or not, in hierarchy order.
        /// </summary>
        public static IEnumerable<GameObject> All() => roots.SelectMany(Tree);

        static IEnumerable<GameObject> Tree(Transform t) => t.children.SelectMany(Tree).Prepend(t.gameObject);

        /// <summary>
        /// The key counts as down during the next frame.
        /// </summary>
        public static void Press(KeyCode key) => keysPressed.Add(key);

        /// <summary>
        /// A fresh engine, as when the program starts; the level builders stay.
        /// </summary>
        public static void Reset()
        {
            roots.Clear();
            routines.Clear();
            doomed.Clear();
            awoken.Clear();
            started.Clear();
            keysPressed.Clear();
            keysDown.Clear();
            PlayerPrefs.ints.Clear();
            now = 0;
            level = null;
            quit = false;
            Time.timeScale = 1;
        }

        /// <summary>
        /// One frame: Awake and Start where due, Update, coroutines, LateUpdate, then the objects
        /// whose time is up are destroyed and a level that was asked for is loaded.
        /// </summary>
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            now += Time.deltaTime;
            keysDown = keysPressed;
            keysPressed = new HashSet<KeyCode>();
            var scripts = All().Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            // Awake waits for the next Step here, whereas Unity calls it as soon as the component
            // is added or its object is first activated.
            foreach (var script in scripts) if (Live(script) && awoken.Add(script)) Message(script, "Awake");
            foreach (var script in scripts) if (Live(script) && started.Add(script)) Message(script, "Start");
            // Coroutines started during this frame's Update are not in this snapshot, so they
            // resume no earlier than the next Step.
            var waiting = routines.ToArray();
            foreach (var script in scripts) if (Live(script)) Message(script, "Update");
            foreach (var coroutine in waiting)
            {
                if (Live(coroutine.owner) && now < coroutine.resumeAt) continue;
                routines.Remove(coroutine);
                if (Live(coroutine.owner)) Advance(coroutine);
            }
            foreach (var script in scripts) if (Live(script)) Message(script, "LateUpdate");
            foreach (var due in doomed.Where(d => d.time <= now).ToList())
            {
                doomed.Remove(due);
                if (due.obj is GameObject gameObject) gameObject.DestroyNow();
                else due.obj.destroyed = true;
            }
            if (level != null)
            {
                var name = level;
                level = null;
                foreach (var root in roots.ToArray()) if (!root.gameObject.kept) root.gameObject.DestroyNow();
                levels[name]();
            }
        }

        static bool Live(MonoBehaviour script) => script && script.gameObject.activeInHierarchy;

        static void Message(MonoBehaviour script, string name)
        {
            var method = script.GetType().GetMethod(name, Flags, Type.EmptyTypes);
            if (method != null && Call(script, method, null) is IEnumerator routine) script.StartCoroutine(routine);
        }

        /// <summary>
        /// As in Unity, what a script throws is printed and the frame goes on.
        /// </summary>
        internal static object Call(object target, MethodInfo method, object[] args)
        {
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException);
                return null;
            }
        }

        /// <summary>
        /// Runs the coroutine up to its next yield: null resumes it the next frame, WaitForSeconds
        /// after that much game time.
        /// </summary>
        internal static void Advance(Coroutine coroutine)
        {
            try
            {
                if (!coroutine.routine.MoveNext()) return;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return;
            }
            coroutine.resumeAt = now + (coroutine.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
            routines.Add(coroutine);
        }
    }
}
