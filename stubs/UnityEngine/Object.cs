// Stand-in for the Unity engine's scene objects and player loop; the engine itself is not rebuilt.
// It holds only what the game's scripts, the example host and the tests call.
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

        // As in Unity, a destroyed object counts as null.
        public static implicit operator bool(Object obj) => (object)obj != null && !obj.destroyed;
        public static bool operator ==(Object a, Object b) => a ? ReferenceEquals(a, b) : !b;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();

        // No scene is ever loaded here, so there is nothing to survive.
        public static void DontDestroyOnLoad(Object target) { }

        /// <summary>
        /// Unity sends OnDisable and OnDestroy to the behaviours of a destroyed object; this stub
        /// only marks the object and its components as destroyed and drops the object from the
        /// scene list.
        /// </summary>
        public static void DestroyImmediate(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject gameObject)
            {
                PlayerLoop.objects.Remove(gameObject);
                foreach (var component in gameObject.components)
                    component.destroyed = true;
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            PlayerLoop.objects.Add(this);
        }

        public string name { get; set; }
        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// Unlike Unity, hiding sends no OnDisable here, and every call prints a line, even when
        /// the state does not change.
        /// </summary>
        public void SetActive(bool value)
        {
            Console.WriteLine(name + (value ? " shown" : " hidden"));
            var enabling = value && !activeSelf;
            activeSelf = value;
            if (enabling && this)
                foreach (var behaviour in GetComponents<MonoBehaviour>())
                    behaviour.Send("OnEnable");
        }

        /// <summary>
        /// In this stub Awake runs at once even on an inactive object; Unity holds it until the
        /// object is first activated.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            var behaviour = component as MonoBehaviour;
            behaviour?.Send("Awake");
            if (activeSelf && this)
                behaviour?.Send("OnEnable");
            return component;
        }

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
        readonly List<(string method, double due, float repeat)> invokes = new List<(string, double, float)>();
        readonly List<(IEnumerator routine, double resume)> coroutines = new List<(IEnumerator, double)>();
        bool started;

        bool Live => gameObject && gameObject.activeSelf;

        public static void print(object message) => Debug.Log(message);

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            invokes.Add((methodName, PlayerLoop.time + time, repeatRate));

        /// <summary>
        /// Unity returns a Coroutine handle; this stub returns nothing.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                coroutines.Add((routine, PlayerLoop.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        // Unity finds these methods by name, private ones included.
        internal void Send(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(this, null);

        internal void Frame()
        {
            if (!Live)
                return;
            if (!started)
            {
                started = true;
                Send("Start");
            }
            if (Live)
                Send("Update");
            foreach (var call in invokes.ToArray())
            {
                if (!Live || call.due > PlayerLoop.time)
                    continue;
                invokes.Remove(call);
                if (call.repeat > 0)
                    invokes.Add((call.method, call.due + call.repeat, call.repeat));
                Send(call.method);
            }
            foreach (var waiting in coroutines.ToArray())
            {
                if (!Live || waiting.resume > PlayerLoop.time)
                    continue;
                coroutines.Remove(waiting);
                StartCoroutine(waiting.routine);
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// The host's side of the scene: every object in it, and frames of Time.deltaTime each.
    /// </summary>
    public static class PlayerLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static double time;

        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>Runs frames for the given seconds, at least one.</summary>
        public static void Run(float seconds)
        {
            var frames = Math.Max(1, (int)Math.Round(seconds / Time.deltaTime));
            for (var i = 0; i < frames; i++)
            {
                time += Time.deltaTime;
                foreach (var gameObject in objects.ToArray())
                    foreach (var behaviour in gameObject.GetComponents<MonoBehaviour>())
                        behaviour.Frame();
            }
        }

        /// <summary>Destroys every object, for a fresh scene.</summary>
        public static void Reset()
        {
            foreach (var gameObject in objects.ToArray())
                Object.DestroyImmediate(gameObject);
            time = 0;
        }
    }
}
