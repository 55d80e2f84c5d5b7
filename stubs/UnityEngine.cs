// Stand-in for the Unity engine: only the members the scripts call, plus Engine.Frame and
// SceneManager.buildScene, with which a host plays frames and builds scenes. Nothing is drawn.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o)
        {
            return o != null && !o.destroyed;
        }

        // Takes effect at the end of the frame.
        public static void Destroy(Object o)
        {
            Engine.destroyQueue.Add(o);
        }

        /// <summary>
        /// The clone's Awake waits for the next Engine.Frame, unlike Unity, which calls Awake on an
        /// active instance before Instantiate returns.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
            clone.SetActive(original.activeSelf);
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            foreach (Component c in original.components)
                clone.components.Add(c.CloneTo(clone));
            return clone;
        }

        public static T FindObjectOfType<T>()
        {
            return Engine.objects.Where(go => go && go.activeSelf).SelectMany(go => go.components.OfType<T>()).FirstOrDefault();
        }
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform = new Transform();
        internal List<Component> components = new List<Component>();
        internal int state; // 0 new, 1 awake, 2 started

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        /// <summary>
        /// Only the flag changes here; Unity also calls OnEnable or OnDisable.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        /// <summary>
        /// Awake waits for the next Engine.Frame here, while Unity calls it during AddComponent on
        /// an active object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // Calls the method, private ones too, on each component of an active object.
        public void SendMessage(string methodName, object value = null)
        {
            if (!this || !activeSelf)
                return;
            foreach (Component c in components.ToArray())
            {
                MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // A name that no component has is skipped silently, whereas Unity's default
                // SendMessage logs an error for a missing receiver.
                if (m != null)
                    m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component CloneTo(GameObject owner)
        {
            Component c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }
    }

    public class MonoBehaviour : Component
    {
        // Calls the method by name after that many seconds of scaled game time.
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Time.time + time));
        }
    }

    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Object> destroyQueue = new List<Object>();
        internal static List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();

        // Plays one frame of 1/60 s.
        public static void Frame()
        {
            Time.time += Time.deltaTime;
            GameObject[] scene = objects.ToArray();
            foreach (GameObject go in scene)
                if (go.state == 0 && go.activeSelf) { go.state = 1; go.SendMessage("Awake"); }
            foreach (GameObject go in scene)
                if (go.state == 1 && go.activeSelf) { go.state = 2; go.SendMessage("Start"); }
            foreach (GameObject go in scene)
                if (go.state == 2) go.SendMessage("Update");
            foreach (var call in invokes.Where(i => i.due <= Time.time).ToArray())
            {
                invokes.Remove(call);
                if (call.target)
                    call.target.GetType().GetMethod(call.method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(call.target, null);
            }
            DestroyQueued();
        }

        internal static void DestroyQueued()
        {
            foreach (Object o in destroyQueue)
            {
                o.destroyed = true;
                if (o is GameObject go)
                {
                    objects.Remove(go);
                    go.components.ForEach(c => c.destroyed = true);
                }
            }
            destroyQueue.Clear();
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float time;
        /// <summary>
        /// Every frame lasts exactly 1/60 s times timeScale here, while Unity measures the real
        /// frame time.
        /// </summary>
        public static float deltaTime { get { return 1f / 60f * timeScale; } }
    }

    public static class Resources
    {
        static Dictionary<string, List<Object>> assets = new Dictionary<string, List<Object>>();

        // Puts an asset under the path; a GameObject asset leaves the scene.
        public static void Add(string path, Object asset)
        {
            if (!assets.ContainsKey(path))
                assets[path] = new List<Object>();
            assets[path].Add(asset);
            Engine.objects.Remove(asset as GameObject);
        }

        public static T[] LoadAll<T>(string path)
        {
            return assets.ContainsKey(path) ? assets[path].OfType<T>().ToArray() : new T[0];
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs = new Dictionary<string, object>();

        /// <summary>
        /// Values live only in memory for this process, unlike Unity, which stores them on disk.
        /// </summary>
        public static int GetInt(string key) { return prefs.ContainsKey(key) ? (int)prefs[key] : 0; }
        public static void SetInt(string key, int value) { prefs[key] = value; }
        public static float GetFloat(string key) { return prefs.ContainsKey(key) ? (float)prefs[key] : 0f; }
        public static void SetFloat(string key, float value) { prefs[key] = value; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static int targetFrameRate;
    }

    public static class Mathf
    {
        public static int RoundToInt(float f)
        {
            return (int)System.Math.Round(f);
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        /// <summary>
        /// Prints every digit, while Unity rounds each component to a few decimals.
        /// </summary>
        public override string ToString() { return System.FormattableString.Invariant($"({x}, {y}, {z})"); }
    }

    public struct Quaternion
    {
        /// <summary>
        /// Angles are kept as given, so -6.7 stays -6.7; Unity stores a rotation and gives back
        /// angles from 0 to 360, here 353.3.
        /// </summary>
        public Vector3 eulerAngles;
        public static Quaternion Euler(float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3(x, y, z) }; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1f; }
        public static Color green { get { return new Color(0f, 1f, 0f); } }
        public static Color white { get { return new Color(1f, 1f, 1f); } }
    }

    public class SerializeField : System.Attribute { }
    public class WaitForSeconds { public WaitForSeconds(float seconds) { } }
    public class Canvas : Component { }
    public class AudioSource : Component { public float volume = 1f; }
    public class Collider : Component { }
    public class Terrain : Component { public TerrainData terrainData; }
    public class TerrainData : Object { public SplatPrototype[] splatPrototypes; }
    public class SplatPrototype { public Texture2D texture; public Vector2 tileSize; public Vector2 tileOffset; }
    public class Texture2D : Object { }
    public class Material : Object { }
    public class Sprite : Object { }
    public static class RenderSettings { public static Material skybox; }
}

namespace UnityEngine.Events
{
    public class UnityEvent<T0>
    {
        System.Action<T0> calls;
        public void AddListener(System.Action<T0> call) { calls += call; }
        public void Invoke(T0 arg) { if (calls != null) calls(arg); }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; public Color color; }
    public class Image : Component { public Sprite sprite; }
    public class Slider : Component { public float normalizedValue; }
    public class Button : Component { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Set by the host: builds the named scene's objects.
        public static System.Action<string> buildScene;

        // Drops the current scene's objects, then has the host build the named scene.
        public static void LoadScene(string sceneName)
        {
            // Both steps finish before this call returns, unlike Unity, where the scene loads in
            // the next frame.
            Engine.objects.ForEach(Object.Destroy);
            Engine.DestroyQueued();
            buildScene(sceneName);
        }
    }
}
