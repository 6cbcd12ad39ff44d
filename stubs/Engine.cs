// Stand-in for the Unity engine's player loop (not Unity's code): it sends the messages that Unity sends
// (Awake, OnEnable, Start, Update, OnMouseDown, OnMouseEnter, OnApplicationQuit, OnApplicationPause), runs
// coroutines and destroys objects at the end of the frame. examples/Player drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Object> destroyQueue = new List<Object>();
        static readonly List<Action> nextFrame = new List<Action>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static bool loading;

        /// <summary>Exceptions thrown by the game's messages: Unity logs them and goes on.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        /// <summary>While a scene loads, added components wait for EndLoad before they get Awake.</summary>
        public static void BeginLoad() { loading = true; }

        public static void EndLoad()
        {
            loading = false;
            foreach (var go in objects.ToList())
                if (go.activeSelf) go.Activate();
        }

        internal static void Added(Component c)
        {
            if (!loading && c.gameObject.activeSelf) Wake(c);
        }

        internal static void Wake(Component c)
        {
            if (!c.awoken)
            {
                c.awoken = true;
                Send(c, "Awake");
            }
            if (c is Behaviour b && b.enabled) Send(c, "OnEnable");
        }

        static List<MonoBehaviour> Live() =>
            behaviours.Where(m => m.enabled && m.awoken && !m.destroyed && m.gameObject.activeSelf).ToList();

        /// <summary>Start for every component that has not started yet.</summary>
        public static void RunStarts()
        {
            foreach (var m in Live())
                if (!m.started)
                {
                    m.started = true;
                    Send(m, "Start");
                }
        }

        /// <summary>Runs an action at the start of the next frame, as a service's callback arrives.</summary>
        internal static void NextFrame(Action action) { nextFrame.Add(action); }

        /// <summary>One frame: the services' callbacks, Start, Update, coroutines, then the destroys of the frame.</summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            var callbacks = nextFrame.ToList();
            nextFrame.Clear();
            foreach (var action in callbacks)
            {
                try { action(); }
                catch (Exception e) { Log(e); }
            }
            RunStarts();
            foreach (var m in Live())
                if (m.started && !m.destroyed) Send(m, "Update");
            foreach (var m in behaviours.ToList()) m.StepCoroutines();
            foreach (var o in destroyQueue.ToList()) o.DestroyNow();
            destroyQueue.Clear();
            PlayerPrefs.Save();
        }

        /// <summary>Sends a message to every component of the object, as Unity's SendMessage does.</summary>
        public static void SendMessage(GameObject go, string message, params object[] args)
        {
            foreach (var c in go.components.ToList()) Send(c, message, args);
        }

        /// <summary>Sends a message to every live component (OnApplicationQuit, OnApplicationPause).</summary>
        public static void Broadcast(string message, params object[] args)
        {
            foreach (var go in objects.Where(o => !o.destroyed).ToList()) SendMessage(go, message, args);
            PlayerPrefs.Save();
        }

        internal static void Send(Component c, string message, params object[] args)
        {
            var key = (c.GetType(), message);
            if (!messages.TryGetValue(key, out var method))
            {
                for (var t = c.GetType(); t != null && method == null; t = t.BaseType)
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                messages[key] = method;
            }
            if (method == null) return;
            try
            {
                method.Invoke(c, method.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Log(e.InnerException);
            }
        }

        public static void Log(Exception e)
        {
            Errors.Add(e);
            Console.Error.WriteLine(e);
        }

        internal static void Destroy(Object o)
        {
            if (o is object && !destroyQueue.Contains(o)) destroyQueue.Add(o);
        }

        /// <summary>Forgets the scene: every object, the time and the queued destroys.</summary>
        public static void Reset()
        {
            foreach (var o in objects.ToList()) o.DestroyNow();
            objects.Clear();
            behaviours.Clear();
            destroyQueue.Clear();
            nextFrame.Clear();
            Errors.Clear();
            Time.time = 0;
            loading = false;
        }
    }

    public class Coroutine
    {
        internal IEnumerator routine;
        internal float wakeTime;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
