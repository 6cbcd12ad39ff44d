// Stand-in for the Unity engine's objects and services (not Unity's code): only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static void Destroy(Object obj) { Engine.Destroy(obj); }

        internal virtual void DestroyNow() { destroyed = true; }

        /// <summary>Clones a GameObject (the game instantiates its prefabs) with its components.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var clone = (original as GameObject).Clone();
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return (T)(Object)clone;
        }

        public static T[] FindObjectsOfType<T>() where T : Object =>
            Engine.objects.Where(o => o.activeSelf && !o.destroyed).SelectMany(o => o.components).OfType<T>().ToArray();

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object u ? this == u : o is null && this == null;
        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new RectTransform();
            Attach(transform);
            Engine.objects.Add(this);
        }

        void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour m) Engine.behaviours.Add(m);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            Attach(c);
            Engine.Added(c);
            return c;
        }

        /// <summary>The scene is not written: an object carries what the code asks of it.</summary>
        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault() ?? AddComponent<T>();

        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            activeSelf = value;
            if (value) Activate();
        }

        internal void Activate()
        {
            foreach (var c in components.ToList()) Engine.Wake(c);
        }

        public static GameObject Find(string name) =>
            Engine.objects.FirstOrDefault(o => o.activeSelf && !o.destroyed && o.name == name);

        internal GameObject Clone()
        {
            var clone = new GameObject(name + "(Clone)") { activeSelf = activeSelf };
            clone.transform.CopyFrom(transform);
            foreach (var c in components.Where(c => !(c is Transform)))
            {
                var copy = c.Copy();
                clone.Attach(copy);
            }
            foreach (var c in clone.components.Where(c => !(c is Transform)).ToList()) Engine.Added(c);
            return clone;
        }

        internal override void DestroyNow()
        {
            destroyed = true;
            foreach (var c in components) c.DestroyNow();
            Engine.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        internal bool awoken;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal virtual Component Copy()
        {
            var c = (Component)MemberwiseClone();
            c.awoken = false;
            c.destroyed = false;
            return c;
        }

        internal override void DestroyNow()
        {
            destroyed = true;
            if (this is MonoBehaviour m) Engine.behaviours.Remove(m);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        List<Coroutine> coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine { routine = routine };
            coroutines.Add(co);
            Step(co);
            return co;
        }

        public void StopAllCoroutines() { coroutines.Clear(); }

        internal void StepCoroutines()
        {
            foreach (var co in coroutines.ToList())
                if (!destroyed && coroutines.Contains(co) && Time.time >= co.wakeTime) Step(co);
        }

        void Step(Coroutine co)
        {
            if (co.routine.MoveNext())
                co.wakeTime = Time.time + (co.routine.Current is WaitForSeconds w ? w.seconds - 0.0001f : 0.0001f);
            else
                coroutines.Remove(co);
        }

        internal override Component Copy()
        {
            var c = (MonoBehaviour)base.Copy();
            c.started = false;
            c.coroutines = new List<Coroutine>();
            return c;
        }
    }

    public enum Space { World }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public void Translate(Vector3 translation) { position = position + rotation * translation; }
        public void Translate(Vector3 translation, Space relativeTo) { position = position + translation; }
        public void Rotate(Vector3 eulers) { rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z); }

        internal void CopyFrom(Transform t)
        {
            position = t.position;
            rotation = t.rotation;
            localScale = t.localScale;
        }
    }

    public class RectTransform : Transform
    {
        public Rect rect;
        public Vector2 sizeDelta;
        public Vector2 anchoredPosition;
    }

    /// <summary>An orthographic camera at the origin, as the game's 2D scene has.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            float scale = Screen.height / (2f * orthographicSize);
            return new Vector3(Screen.width / 2f + position.x * scale, Screen.height / 2f + position.y * scale, position.z);
        }
    }

    public class Sprite : Object { }
    public class Material : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public int sortingOrder;
    }

    public class ParticleSystem : Component
    {
        public void Play() { }
    }

    public class ParticleSystemRenderer : Component
    {
        public Material material;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Screen
    {
        public static int width => 1080;
        public static int height => 1920;
    }

    public enum SystemLanguage { English, Russian, Unknown }

    public static class Application
    {
        public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        public static string version => typeof(Application).Assembly.GetName().Version.ToString(3);
        public static string identifier => typeof(Application).Assembly.GetName().Name;

        public static SystemLanguage systemLanguage =>
            CultureInfo.CurrentCulture.TwoLetterISOLanguageName switch
            {
                "en" => SystemLanguage.English,
                "ru" => SystemLanguage.Russian,
                _ => SystemLanguage.Unknown
            };

        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
    }

    /// <summary>Keys kept in one JSON file; its path is $PLAYERPREFS_PATH, else ~/.farm-game/playerprefs.json.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static bool dirty;

        static string Path =>
            Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") is string p && p.Length > 0
                ? p
                : System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".farm-game", "playerprefs.json");

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(Path)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(Path))
                        : new Dictionary<string, string>();
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out var v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
        public static float GetFloat(string key, float defaultValue) => Values.TryGetValue(key, out var v) ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
        public static string GetString(string key, string defaultValue) => Values.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }
        public static void SetString(string key, string value) { Set(key, value); }

        static void Set(string key, string value)
        {
            Values[key] = value;
            dirty = true;
        }

        /// <summary>Writes the file when a key changed; the player loop calls it at the end of each frame.</summary>
        public static void Save()
        {
            if (!dirty) return;
            dirty = false;
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path)));
            File.WriteAllText(Path, JsonSerializer.Serialize(values, new JsonSerializerOptions { WriteIndented = true }));
        }

        /// <summary>Drops the keys held in memory, so the next read loads the file again.</summary>
        public static void Reload()
        {
            values = null;
            dirty = false;
        }
    }

    public static class JsonUtility
    {
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
    }

    public class WWW
    {
        public readonly string text;
        public bool isDone => true;

        public WWW(string url)
        {
            var uri = new Uri(url);
            text = uri.IsFile ? File.ReadAllText(uri.LocalPath) : new System.Net.Http.HttpClient().GetStringAsync(uri).Result;
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>An int from min to max, max excluded, as Unity's.</summary>
        public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);
    }

    public static class Mathf
    {
        public static float Pow(float f, float p) => MathF.Pow(f, p);
        public static float Abs(float f) => Math.Abs(f);
        public static int FloorToInt(float f) => (int)Math.Floor(f);
    }
}

namespace UnityEngine.Networking { }
namespace UnityEngine.SceneManagement { }
