// Stand-in for the game engine's runtime (namespace UnityEngine): not the engine, but the small part
// of it that the scripts in src/ call. It keeps a registry of the current scene's objects, runs
// frames (Awake, Start, Update, Invoke, coroutines and tweens), keeps PlayerPrefs in a file, and in
// place of a renderer and a speaker prints one line for each change a player would see or hear.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// The frame loop and the scene registry that the engine's player would own.
    /// </summary>
    public static class Engine
    {
        public const float FrameLength = 1f / 30f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
        internal static string pendingScene;
        internal static AsyncOperation pendingAsync;

        /// <summary>Builds the named scene's objects; set by whatever starts the game.</summary>
        public static Action<string> SceneBuilder;

        /// <summary>While true nothing is printed, as while a scene file is being read.</summary>
        public static bool Quiet;

        public static void Print(string line)
        {
            if (!Quiet) Console.WriteLine(line);
        }

        /// <summary>True while an Invoke, coroutine, tween, scene load or first Start is waiting.</summary>
        public static bool Pending =>
            invokes.Count > 0 || coroutines.Count > 0 || DG.Tweening.Tweener.active.Count > 0 ||
            pendingScene != null || pendingAsync != null ||
            behaviours.Any(b => !b.started && b.gameObject.activeSelf);

        /// <summary>Runs one frame.</summary>
        public static void Step()
        {
            foreach (var b in behaviours.ToArray())
            {
                if (b != null && !b.started && b.gameObject.activeSelf)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            foreach (var b in behaviours.ToArray())
            {
                if (b != null && b.started && b.gameObject.activeSelf) Call(b, "Update");
            }

            Time.time += FrameLength;
            foreach (var i in invokes.ToArray())
            {
                if (i.due > Time.time + 0.0001f) continue;
                invokes.Remove(i);
                if (i.owner != null) Call(i.owner, i.method);
            }
            foreach (var c in coroutines.ToArray())
            {
                coroutines.Remove(c);
                if (c.owner != null && Run(() => c.routine.MoveNext())) coroutines.Add(c);
            }
            DG.Tweening.Tweener.StepAll(Time.deltaTime);

            if (pendingAsync != null)
            {
                // Unlike Unity, where progress follows real loading, progress here rises by 0.3 a
                // frame up to 0.9. From 0 it reads 0.3, 0.6 and 0.9, and on the fourth frame
                // isDone turns true and the scene loads at the end of that same frame.
                if (pendingAsync.progress >= 0.9f)
                {
                    pendingAsync.progress = 1f;
                    pendingAsync.isDone = true;
                    pendingScene = pendingAsync.sceneName;
                    pendingAsync = null;
                }
                else
                {
                    pendingAsync.progress = Math.Min(0.9f, pendingAsync.progress + 0.3f);
                }
            }
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                LoadNow(scene);
            }
        }

        /// <summary>Unloads the current scene's objects, then builds the named scene.</summary>
        internal static void LoadNow(string scene)
        {
            foreach (var o in objects)
            {
                o.destroyed = true;
                foreach (var c in o.components) c.destroyed = true;
            }
            objects.Clear();
            behaviours.Clear();
            invokes.Clear();
            coroutines.Clear();
            DG.Tweening.Tweener.active.Clear();
            Print("[scene] " + scene);
            bool quiet = Quiet;
            Quiet = true;
            try
            {
                SceneBuilder?.Invoke(scene);
            }
            finally
            {
                Quiet = quiet;
            }
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay) => invokes.Add((owner, method, Time.time + delay));

        internal static void AddCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (Run(() => routine.MoveNext())) coroutines.Add((owner, routine));
        }

        /// <summary>Calls a method by name, private ones too, as the engine calls its messages.</summary>
        internal static object Call(object target, string method, params object[] args)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                if (m != null)
                {
                    object result = null;
                    Run(() => { result = m.Invoke(target, args); return true; });
                    return result;
                }
            }
            return null;
        }

        /// <summary>An exception in a script is logged and the game goes on, as in the engine.</summary>
        internal static bool Run(Func<bool> action)
        {
            try
            {
                return action();
            }
            catch (Exception e)
            {
                Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                Print("[exception] " + inner);
                return false;
            }
        }
    }

    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        public static Object FindObjectOfType(Type type)
        {
            return Engine.objects.Where(o => o.activeSelf).SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
        }

        /// <summary>An object of an unloaded scene compares equal to null.</summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && this == null;
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            // Every object here gets a RectTransform, so GetComponent<RectTransform>() finds one
            // on any object; in Unity a new GameObject gets a plain Transform.
            transform = new RectTransform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf => active;

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            Engine.Print((value ? "[show] " : "[hide] ") + name);
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>Awake runs at once.</summary>
        public Component AddComponent(Type type)
        {
            // Awake runs here even when the object is inactive, and OnEnable is never called.
            // Unity defers Awake on an inactive object until it is activated.
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour m)
            {
                Engine.behaviours.Add(m);
                Engine.Call(m, "Awake");
            }
            return c;
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.active && o.name == name);

        /// <summary>
        /// A message that no component handles is dropped silently here, whereas Unity's default
        /// SendMessage logs an error when there is no receiver.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var m in components.OfType<MonoBehaviour>().ToArray()) Engine.Call(m, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    /// <summary>
    /// Behaviour has no enabled flag here, so Step starts and updates a script whenever its object
    /// is active; in Unity a disabled script gets neither Start nor Update.
    /// </summary>
    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time) => Engine.AddInvoke(this, methodName, time);
        public void StartCoroutine(IEnumerator routine) => Engine.AddCoroutine(this, routine);
        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Call(this, methodName));
    }

    public class Transform : Component
    {
        Vector3 euler;

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

        /// <summary>The scene is flat, so the world position is the local one.</summary>
        public Vector3 position
        {
            get { return localPosition; }
            set { localPosition = value; }
        }

        /// <summary>Read back in 0..360, as the engine does.</summary>
        public Vector3 eulerAngles
        {
            get { return euler; }
            set { euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
        }

        static float Wrap(float angle) => (angle % 360f + 360f) % 360f;
    }

    public class RectTransform : Transform
    {
        public Vector3 sizeDelta { get; set; }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color yellow => new Color(1f, 0.92156863f, 0.015686275f, 1f);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
    }

    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    /// <summary>The speaker is not rebuilt: what would be heard is printed.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;

        public void Play() => Engine.Print("[sound] play " + clip?.name);
        public void Stop() => Engine.Print("[sound] stop " + clip?.name);
        public void Pause() => Engine.Print("[sound] pause " + clip?.name);
        public void UnPause() => Engine.Print("[sound] resume " + clip?.name);
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
    }

    /// <summary>
    /// Keeps ints, floats and strings; Save writes them to a file that the next run reads.
    /// </summary>
    public static class PlayerPrefs
    {
        /// <summary>The save file: $PLAYERPREFS_PATH, or the user's local application data.</summary>
        public static string path = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ??
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "EscapeGame", "PlayerPrefs.json");

        static Saved prefs;

        public class Saved
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        static Saved Prefs => prefs ??= File.Exists(path) ? JsonSerializer.Deserialize<Saved>(File.ReadAllText(path)) : new Saved();

        public static int GetInt(string key, int defaultValue = 0) => Prefs.ints.TryGetValue(key, out int v) ? v : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => Prefs.floats.TryGetValue(key, out float v) ? v : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Prefs.strings.TryGetValue(key, out string v) ? v : defaultValue;
        public static void SetInt(string key, int value) => Set(Prefs.ints, key, value);
        public static void SetFloat(string key, float value) => Set(Prefs.floats, key, value);
        public static void SetString(string key, string value) => Set(Prefs.strings, key, value);

        /// <summary>A key holds one type at a time.</summary>
        static void Set<T>(Dictionary<string, T> store, string key, T value)
        {
            DeleteKey(key);
            store[key] = value;
        }

        public static void DeleteKey(string key)
        {
            Prefs.ints.Remove(key);
            Prefs.floats.Remove(key);
            Prefs.strings.Remove(key);
        }

        public static void DeleteAll() => prefs = new Saved();

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllText(path, JsonSerializer.Serialize(Prefs));
        }
    }

    public static class Resources
    {
        /// <summary>No asset is loaded apart from the scene, so there is nothing to free.</summary>
        public static void UnloadUnusedAssets()
        {
        }

        /// <summary>There is no Resources folder, so nothing is found.</summary>
        public static Object[] LoadAll(string path, Type systemTypeInstance) => new Object[0];
    }

    public enum RuntimePlatform
    {
        OSXEditor,
        IPhonePlayer,
        Android,
    }

    public enum SystemLanguage
    {
        English,
        Japanese,
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork,
    }

    public static class Application
    {
        /// <summary>The store build by default; tests may set platform, language and reachability.</summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;

        public static SystemLanguage systemLanguage { get; set; } =
            CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ja" ? SystemLanguage.Japanese : SystemLanguage.English;

        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static bool isEditor => false;
        public static int targetFrameRate { get; set; }
        public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");

        public static void OpenURL(string url) => Engine.Print("[url] " + url);
    }

    public static class Screen
    {
        /// <summary>
        /// The screen size is fixed, unlike Unity, which reports the device's current resolution.
        /// </summary>
        public static int width => 640;
        public static int height => 1136;
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; }
    }

    public static class Time
    {
        /// <summary>
        /// Every frame lasts exactly FrameLength here, unlike Unity, whose deltaTime is the
        /// measured length of the last frame.
        /// </summary>
        public static float deltaTime => Engine.FrameLength;
        public static float time { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print("[log] " + message);
        public static void LogError(object message) => Engine.Print("[error] " + message);
    }

    /// <summary>The editor's scene view is not rebuilt: what would be drawn is printed.</summary>
    public static class Gizmos
    {
        public static Color color { get; set; }

        public static void DrawWireSphere(Vector3 center, float radius) =>
            Engine.Print(string.Format(CultureInfo.InvariantCulture, "[gizmo] wire sphere at {0} radius {1} colour {2}", center, radius, color));
    }

    public class AsyncOperation
    {
        internal string sceneName;
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }

    /// <summary>
    /// A coroutine that yields this resumes on the next frame, like any yield in Step, unlike
    /// Unity, which resumes it at the end of the current frame.
    /// </summary>
    public class WaitForEndOfFrame
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }
}
