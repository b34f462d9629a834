// Stand-in for the Unity engine, with no renderer: the host lays out each scene on sceneLoaded and runs Player.Frame.
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Removes the object from the live list at once; Unity destroys at the end of the frame.
        /// Passing a component removes nothing here, while Unity would destroy that component.
        /// </summary>
        public static void Destroy(Object obj) => GameObject.live.Remove(obj as GameObject);

        public static void DestroyObject(Object obj) => Destroy(obj);

        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

        public static T[] FindObjectsOfType<T>() where T : Object =>
            GameObject.live.SelectMany(g => g.components.Prepend<Object>(g)).OfType<T>().ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
        internal int phase;
    }

    public class ScriptableObject : Object
    {
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> live = new();
        internal readonly List<Component> components = new();
        internal bool kept;
        public string tag;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            live.Add(this);
        }

        /// <summary>
        /// No OnEnable or OnDisable is called, unlike Unity; here the flag only gates Update.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject FindGameObjectWithTag(string tag) => live.FirstOrDefault(g => g.tag == tag);
    }

    public static class Player
    {
        // Awake on scripts not yet awake, Start on those not yet started, Update on those of active objects.
        public static void Frame()
        {
            Run("Awake", 0);
            Run("Start", 1);
            Run("Update", 2);
        }

        static void Run(string method, int phase)
        {
            foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour>())
            {
                // Awake and Start run even on inactive objects; Unity waits until the object is
                // active.
                if (script.phase != phase || !GameObject.live.Contains(script.gameObject) || phase == 2 && !script.gameObject.activeSelf)
                    continue;
                script.phase = Math.Min(phase + 1, 2);
                script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
            }
        }
    }

    public class PropertyAttribute : Attribute
    {
    }

    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";

        static readonly Dictionary<string, string> prefs = File.Exists(file)
            ? File.ReadAllLines(file).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
            : new();

        static void Set(string key, IFormattable value)
        {
            prefs[key] = value.ToString(null, CultureInfo.InvariantCulture);
            File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
        }

        public static void SetInt(string key, int value) => Set(key, value);

        public static void SetFloat(string key, float value) => Set(key, value);

        public static int GetInt(string key, int defaultValue = 0) => prefs.TryGetValue(key, out string v) ? int.Parse(v) : defaultValue;

        public static float GetFloat(string key) => prefs.TryGetValue(key, out string v) ? float.Parse(v, CultureInfo.InvariantCulture) : 0;

        public static void DeleteAll()
        {
            prefs.Clear();
            File.Delete(file);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Time
    {
        public static float timeScale = 1;

        public static float realtimeSinceStartup => (float)(DateTime.Now - Process.GetCurrentProcess().StartTime).TotalSeconds;
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("Opening " + url);
    }

    public enum KeyCode
    {
        Backspace,
        Escape,
        R
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent<T0>
    {
        UnityAction<T0> calls;

        public void AddListener(UnityAction<T0> call) => calls += call;

        public void Invoke(T0 arg0) => calls?.Invoke(arg0);
    }
}

namespace UnityEngine.UI
{
    public class Selectable : MonoBehaviour
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(string name, int buildIndex);

    public static class SceneManager
    {
        static readonly List<string> order = new();
        static Scene active;

        public static event Action<Scene> sceneLoaded;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(int sceneBuildIndex) => LoadScene(order[sceneBuildIndex]);

        public static void LoadScene(string sceneName)
        {
            // The new scene replaces the old one at once and is laid out before the call returns;
            // Unity's LoadScene finishes in the next frame.
            GameObject.live.RemoveAll(g => !g.kept);
            if (!order.Contains(sceneName))
                order.Add(sceneName);
            active = new Scene(sceneName, order.IndexOf(sceneName));
            sceneLoaded?.Invoke(active);
        }
    }
}
