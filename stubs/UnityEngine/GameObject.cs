// Stand-in for the Unity engine, written for this project from its callers; not Unity's code.
// Objects, components, and the host's side: the world, held keys, frame time and the player loop.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public Transform transform;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        internal void Call(string method) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    // What the host does around the scripts: it holds the scene and plays its frames.
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();

        internal static IEnumerable<T> Components<T>() => objects.SelectMany(o => o.components).OfType<T>();

        // Starts an empty scene, as loading a scene does.
        public static void NewScene() => objects.Clear();

        // One frame of the player loop: Start once on each new MonoBehaviour, then Update on all of them.
        public static void PlayFrame(float deltaTime, params KeyCode[] keys)
        {
            // Frame time and held keys come from the caller, not from a clock or a device as in
            // Unity, so every frame lasts exactly deltaTime.
            Time.deltaTime = deltaTime;
            Input.held = keys;
            var behaviours = Components<MonoBehaviour>().ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            foreach (var behaviour in behaviours)
                behaviour.Call("Update");
        }
    }

    public enum KeyCode { LeftArrow, RightArrow, UpArrow, DownArrow, Space }

    public static class Input
    {
        internal static KeyCode[] held = { };
        public static bool GetKey(KeyCode key) => held.Contains(key);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.Error.WriteLine(message);

        // There is no renderer here, so nothing is drawn.
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }
}
