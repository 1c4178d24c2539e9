// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): not Unity, and not a renderer.
// It holds only what the game's scripts and the host's part call, runs their frames, and prints what a phone would show or play.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal static List<GameObject> live = new List<GameObject>();
        internal static List<GameObject> kept = new List<GameObject>();

        public static void Destroy(Object obj)
        {
            // Here the whole object leaves at once, even when a component is passed; Unity
            // destroys only that component, and only after the current frame.
            GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
            live.Remove(go);
            kept.Remove(go);
            Engine.timers.RemoveAll(t => t.owner.gameObject == go);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            kept.Add(target as GameObject ?? ((Component)target).gameObject);
        }

        public static Object FindObjectOfType(Type type)
        {
            return live.Where(go => go.activeSelf).SelectMany(go => go.components).FirstOrDefault(type.IsInstanceOfType);
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message) { Console.WriteLine(message); }

        internal object Call(string methodName)
        {
            return GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
        }

        public void Invoke(string methodName, float time)
        {
            Engine.timers.Add(new Engine.Timer { owner = this, due = Time.time + time, run = () => Call(methodName) });
        }

        public void StartCoroutine(string methodName) { StartCoroutine((IEnumerator)Call(methodName)); }

        public void StartCoroutine(IEnumerator routine)
        {
            if (!routine.MoveNext()) return;
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            Engine.timers.Add(new Engine.Timer { owner = this, due = Time.time + (wait == null ? 0 : wait.seconds), run = () => StartCoroutine(routine) });
        }
    }

    public class GameObject : Object
    {
        public string tag;
        public bool activeSelf { get; private set; } = true;
        public Transform transform;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            live.Add(this);
        }

        /// <summary>
        /// Only the flag changes here; Unity also calls OnEnable or OnDisable, and Awake on first
        /// activation.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this, name = name };
            components.Add(component);
            (component as MonoBehaviour)?.Call("Awake");
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return live.FirstOrDefault(go => go.activeSelf && go.tag == tag);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        List<Transform> children = new List<Transform>();

        /// <summary>
        /// Only the new parent's list changes: no former parent loses the child, and the child's
        /// active state ignores its parent, unlike Unity.
        /// </summary>
        public void SetParent(Transform parent) { parent.children.Add(this); }
        public Transform GetChild(int index) { return children[index]; }
        public int childCount { get { return children.Count; } }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0, 1);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        }
    }

    public static class Time
    {
        public static float time { get { return (float)(Engine.frames * Engine.step); } }
    }

    public static class Input
    {
        public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.tapDown; }
    }

    public static class Screen
    {
        public static int width = 1080, height = 1920;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    // An orthographic camera of size 5, centred on the origin.
    public class Camera
    {
        public static Camera main = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float half = 5f;
            return new Vector3((position.x / Screen.width * 2 - 1) * half * Screen.width / Screen.height, (position.y / Screen.height * 2 - 1) * half, position.z);
        }
    }

    public enum RenderMode { ScreenSpaceOverlay }

    public class Canvas : Behaviour
    {
        public RenderMode renderMode;
    }

    public class Animator : Behaviour { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            // Nothing is heard and isPlaying stays true for good; in Unity it turns false when the
            // clip ends.
            Console.WriteLine("play: " + clip.name);
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live in memory only and vanish when the process ends; Unity keeps them between
        /// runs.
        /// </summary>
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) { return ints.TryGetValue(key, out int value) ? value : defaultValue; }
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static bool HasKey(string key) { return ints.ContainsKey(key); }
        public static void DeleteAll() { ints.Clear(); }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // What the host drives: the frame loop, the taps on the screen, and the scene that a script asked for.
    public static class Engine
    {
        internal class Timer
        {
            public MonoBehaviour owner;
            public float due;
            public Action run;
        }

        public const double step = 0.02;
        public static string sceneToLoad;
        internal static long frames;
        internal static bool tapped, tapDown;
        internal static List<Timer> timers = new List<Timer>();

        public static void Tap() { tapped = true; }

        // Runs frames for the given seconds, one frame at least.
        public static void Run(float seconds)
        {
            float end = Time.time + seconds;
            do Frame(); while (Time.time < end - 0.001f);
        }

        static void Frame()
        {
            tapDown = tapped;
            tapped = false;
            foreach (MonoBehaviour mb in Active())
            {
                if (!mb.started && Object.live.Contains(mb.gameObject))
                {
                    mb.started = true;
                    mb.Call("Start");
                }
            }
            foreach (MonoBehaviour mb in Active())
            {
                if (mb.enabled && Object.live.Contains(mb.gameObject)) mb.Call("Update");
            }
            foreach (Timer timer in timers.Where(t => t.due <= Time.time + 0.001f).ToList())
            {
                if (timers.Remove(timer)) timer.run();
            }
            tapDown = false;
            frames++;
        }

        static List<MonoBehaviour> Active()
        {
            return Object.live.Where(go => go.activeSelf).SelectMany(go => go.components).OfType<MonoBehaviour>().ToList();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            foreach (GameObject go in Object.live.Except(Object.kept).ToList()) Object.Destroy(go);
            Engine.sceneToLoad = sceneName;
            Console.WriteLine("scene: " + sceneName);
        }
    }
}
