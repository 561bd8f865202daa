// Stand-in for Unity (UnityEngine): objects, components, scripts and the frame loop, written from
// the scripts' calls. No physics, rendering or audio: the host sends input and contacts itself.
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

        /// <summary>A clone with its own components; fields that point at the original's object or
        /// components point at the clone's.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(original.name + "(Clone)") { tag = original.tag, active = original.active };
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance) { [original] = clone };
            clone.components.Clear();
            foreach (var c in original.components)
            {
                var copy = c.CopyTo(clone);
                map[c] = copy;
                clone.components.Add(copy);
            }
            foreach (var copy in clone.components)
                for (var t = copy.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (var f in t.GetFields(Engine.Members | BindingFlags.DeclaredOnly))
                        if (!f.FieldType.IsValueType && f.GetValue(copy) is object v && map.TryGetValue(v, out var own))
                            f.SetValue(copy, own);
            clone.transform.position = position;
            return clone;
        }

        public static void Destroy(GameObject obj) => Engine.scene.Remove(obj);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool active { get; set; } = true;
        public Transform transform => GetComponent<Transform>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public void SetActive(bool value) => active = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        /// <summary>Calls the named method, private ones too, on each script of this object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var m in components.OfType<MonoBehaviour>().ToList())
                Engine.Call(m, methodName, value);
        }

        /// <summary>Active objects in the scene by name.</summary>
        public static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.active && g.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component CopyTo(GameObject owner)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = owner;
            if (c is MonoBehaviour m)
            {
                m.started = false;
                m.routines = new List<(IEnumerator, float)>();
            }
            return c;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        /// <summary>The turn in degrees about each axis.</summary>
        public Vector3 eulerAngles;
        public Vector3 localScale = Vector3.one;

        /// <summary>Moves the position round the point by the angle in degrees, and turns by the same.</summary>
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            float rad = angle * MathF.PI / 180f, cos = MathF.Cos(rad), sin = MathF.Sin(rad);
            Vector3 v = position - point, k = axis;
            var cross = new Vector3(k.y * v.z - k.z * v.y, k.z * v.x - k.x * v.z, k.x * v.y - k.y * v.x);
            float dot = k.x * v.x + k.y * v.y + k.z * v.z;
            position = point + v * cos + cross * sin + k * (dot * (1 - cos));
            eulerAngles = eulerAngles + axis * angle;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        internal List<(IEnumerator routine, float due)> routines = new List<(IEnumerator, float)>();

        /// <summary>Runs the named IEnumerator method at once to its first yield.</summary>
        public void StartCoroutine(string methodName) =>
            Step((IEnumerator)GetType().GetMethod(methodName, Engine.Members).Invoke(this, null));

        void Step(IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((routine, Time.time + (routine.Current is WaitForSeconds w ? w.seconds : 0)));
        }

        internal void RunDueRoutines()
        {
            foreach (var r in routines.Where(r => Time.time >= r.due).ToList())
            {
                routines.Remove(r);
                Step(r.routine);
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>Stand-in only: the engine's part, which the host drives.</summary>
    public static class Engine
    {
        internal const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static readonly List<GameObject> scene = new List<GameObject>();

        /// <summary>Takes an object the host built out of the scene, as a prefab: only its clones run.</summary>
        public static GameObject Prefab(GameObject obj)
        {
            scene.Remove(obj);
            return obj;
        }

        /// <summary>One frame of the given seconds: Start once before the first Update, then FixedUpdate,
        /// Update and the coroutines that are due, on each active object's scripts.</summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var m in Scripts(false))
            {
                m.started = true;
                Call(m, "Start");
            }
            foreach (var m in Scripts(true)) if (Live(m)) Call(m, "FixedUpdate");
            foreach (var m in Scripts(true)) if (Live(m)) Call(m, "Update");
            foreach (var m in Scripts(true)) if (Live(m)) m.RunDueRoutines();
        }

        /// <summary>Frames of 0.02 seconds for the given time.</summary>
        public static void Run(float seconds)
        {
            for (int i = (int)MathF.Round(seconds / 0.02f); i > 0; i--) Frame(0.02f);
        }

        static List<MonoBehaviour> Scripts(bool started) => scene.Where(g => g.active)
            .SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(m => m.started == started).ToList();

        static bool Live(MonoBehaviour m) => m.gameObject.active && scene.Contains(m.gameObject);

        internal static void Call(MonoBehaviour m, string name, object value = null)
        {
            var method = m.GetType().GetMethod(name, Members);
            if (method != null)
                method.Invoke(m, BindingFlags.DoNotWrapExceptions, null,
                    method.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }
}
