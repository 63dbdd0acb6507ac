// Stand-in for the Unity engine, which is not served here: only what src/ calls, plus Engine.Step,
// a player loop for the host (the example and the tests) to run frames with. Nothing is rendered.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
    public class Object {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// The object counts as destroyed at once, so it equals null in the same frame. Unity
        /// defers destruction to the end of the current frame.
        /// </summary>
        public static void Destroy (Object obj) {
            obj.destroyed = true;
            if (obj is GameObject gameObject)
                gameObject.components.ForEach (c => c.destroyed = true);
        }
        // There is one scene and it is never unloaded, so there is nothing to keep.
        public static void DontDestroyOnLoad (Object target) {
        }
        // As in Unity, a destroyed object compares equal to null.
        public static bool operator == (Object a, Object b) {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
        }
        public static bool operator != (Object a, Object b) {
            return !(a == b);
        }
        public override bool Equals (object other) {
            return this == other as Object;
        }
        public override int GetHashCode () {
            return base.GetHashCode ();
        }
    }

    public class GameObject : Object {
        internal readonly List<Component> components = new List<Component> ();
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject (string name) {
            this.name = name;
            // Every object gets a RectTransform here, whereas Unity gives a new GameObject a plain
            // Transform.
            transform = AddComponent<RectTransform> ();
        }
        public Component AddComponent (Type componentType) {
            Component component = (Component) Activator.CreateInstance (componentType);
            component.gameObject = this;
            components.Add (component);
            if (component is MonoBehaviour behaviour)
                Engine.behaviours.Add (behaviour);
            return component;
        }
        public T AddComponent<T> () where T : Component {
            return (T) AddComponent (typeof (T));
        }
        public T GetComponent<T> () where T : Component {
            return (T) components.Find (c => c is T);
        }
        public void SetActive (bool value) {
            // This only sets the flag: no OnEnable or OnDisable is sent, unlike Unity. Engine.Step
            // simply skips Start and Update for inactive objects.
            activeSelf = value;
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform {
            get { return gameObject.transform; }
        }
        public T GetComponent<T> () where T : Component {
            return gameObject.GetComponent<T> ();
        }
    }

    public class Transform : Component {
        public Vector3 localPosition { get; set; }
    }

    public class RectTransform : Transform {
    }

    public class Sprite : Object {
    }

    public class MonoBehaviour : Component {
        internal bool started;

        public void Invoke (string methodName, float time) {
            Engine.Schedule (this, methodName, time, 0f);
        }
        public void InvokeRepeating (string methodName, float time, float repeatRate) {
            Engine.Schedule (this, methodName, time, repeatRate);
        }
        // Calls the named method, private ones too, as Unity's messages do.
        internal void SendMessage (string methodName) {
            // This reaches only this behaviour and does nothing when the method is missing.
            // Unity's SendMessage calls every MonoBehaviour on the object and by default reports a
            // missing receiver.
            GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke (this, null);
        }
    }

    public struct Vector3 {
        public float x, y, z;

        public Vector3 (float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }
        public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
            float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
            float distance = (float) Math.Sqrt (dx * dx + dy * dy + dz * dz);
            if (distance <= maxDistanceDelta || distance == 0f)
                return target;
            float step = maxDistanceDelta / distance;
            return new Vector3 (current.x + dx * step, current.y + dy * step, current.z + dz * step);
        }
    }

    public struct Vector2 {
        public float x, y;

        public Vector2 (float x, float y) {
            this.x = x;
            this.y = y;
        }
    }

    public static class Time {
        public static float deltaTime;
    }

    // Kept in memory for the life of the process.
    public static class PlayerPrefs {
        static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

        public static bool HasKey (string key) {
            return values.ContainsKey (key);
        }
        public static void SetInt (string key, int value) {
            values[key] = value;
        }
        public static int GetInt (string key, int defaultValue = 0) {
            return values.TryGetValue (key, out object value) && value is int i ? i : defaultValue;
        }
        public static void SetFloat (string key, float value) {
            values[key] = value;
        }
        public static float GetFloat (string key, float defaultValue = 0f) {
            return values.TryGetValue (key, out object value) && value is float f ? f : defaultValue;
        }
    }

    // The player loop, which is no Unity API: the host runs one frame with each Step.
    public static class Engine {
        class Invocation {
            public MonoBehaviour target;
            public string methodName;
            public double due;
            public float repeatRate;
        }

        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
        static readonly List<Invocation> invocations = new List<Invocation> ();
        static double now;

        internal static void Schedule (MonoBehaviour target, string methodName, float time, float repeatRate) {
            invocations.Add (new Invocation { target = target, methodName = methodName, due = now + time, repeatRate = repeatRate });
        }

        public static void Step (float deltaTime) {
            now += deltaTime;
            Time.deltaTime = deltaTime;
            behaviours.RemoveAll (b => b.destroyed);
            foreach (MonoBehaviour behaviour in behaviours.ToArray ()) {
                if (!behaviour.started && Runs (behaviour)) {
                    behaviour.started = true;
                    behaviour.SendMessage ("Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours.ToArray ()) {
                if (behaviour.started && Runs (behaviour))
                    behaviour.SendMessage ("Update");
            }
            invocations.RemoveAll (i => i.target.destroyed);
            foreach (Invocation invocation in invocations.ToArray ()) {
                if (invocation.due > now || invocation.target.destroyed)
                    continue;
                if (invocation.repeatRate > 0f)
                    invocation.due += invocation.repeatRate;
                else
                    invocations.Remove (invocation);
                invocation.target.SendMessage (invocation.methodName);
            }
        }

        static bool Runs (MonoBehaviour behaviour) {
            return !behaviour.destroyed && behaviour.gameObject.activeSelf;
        }
    }
}

namespace UnityEngine.UI {
    public class Image : Component {
        public Sprite sprite;
    }
}

namespace UnityEngine.EventSystems {
    public class PointerEventData {
        public Vector2 delta;
    }

    public interface IBeginDragHandler {
        void OnBeginDrag (PointerEventData eventData);
    }

    public interface IDragHandler {
        void OnDrag (PointerEventData eventData);
    }

    public interface IEndDragHandler {
        void OnEndDrag (PointerEventData eventData);
    }
}
