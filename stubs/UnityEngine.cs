// Stand-in for the Unity engine (UnityEngine), which can't run here: objects, components, transforms
// with parents, and the player loop that the host drives one frame at a time. Only what the game
// calls, kept plain: no rendering, physics or scene files.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // Immediate, where Unity waits for the end of the frame.
        public static void Destroy(Object obj)
        {
            if (obj == null) return;
            obj.destroyed = true;
            if (obj is GameObject g)
            {
                GameObject.all.Remove(g);
                foreach (var c in g.components) c.destroyed = true;
                foreach (var child in g.transform.children.ToArray()) Destroy(child.gameObject);
                g.transform.parent?.children.Remove(g.transform);
            }
            else if (obj is Component c)
                c.gameObject.components.Remove(c);
        }

        // Copies the prefab's own components; the prefabs here have no children.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            foreach (var c in original.components.Where(c => !(c is Transform)))
            {
                var component = (Component)c.MemberwiseClone();
                component.gameObject = copy;
                copy.components.Add(component);
            }
            copy.transform.parent = parent;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.SetActive(original.activeSelf);
            return copy;
        }

        public static T[] FindObjectsOfType<T>() =>
            GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();

        // As in Unity, a destroyed object equals null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object obj) => obj != null;
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        /// <summary>
        /// Only the flag changes; Unity would also call OnEnable or OnDisable on the object's
        /// behaviours, which this stub never does.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Matches the whole name only; Unity also accepts a path of parent and child names joined
        /// by a slash.
        /// </summary>
        public static GameObject Find(string name) => all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        public void SendMessage(string methodName, object value = null)
        {
            // A behaviour without the method is silently skipped, where Unity's default options
            // log an error for a message with no receiver.
            foreach (var b in GetComponents<MonoBehaviour>())
                b.call(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal bool awoken, started;
        readonly List<Routine> routines = new List<Routine>();

        class Routine
        {
            public IEnumerator body;
            public string name;
            public int frame;
            public float wakeAt;
            public WWW www;
        }

        internal object call(string method, object value = null)
        {
            var key = (GetType(), method);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
        }

        // Runs to the first yield at once, as Unity does.
        public void StartCoroutine(IEnumerator routine) => start(routine, null);
        public void StartCoroutine(string methodName) => start((IEnumerator)call(methodName), methodName);
        // Stops only the very enumerator, or what was started by that name.
        public void StopCoroutine(IEnumerator routine) => routines.RemoveAll(r => r.body == routine);
        public void StopCoroutine(string methodName) => routines.RemoveAll(r => r.name == methodName);

        void start(IEnumerator body, string name)
        {
            var routine = new Routine { body = body, name = name };
            routines.Add(routine);
            step(routine);
        }

        void step(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            routine.frame = Time.frameCount;
            // Only WaitForSeconds and WWW hold a routine back; any other yielded value, a nested
            // IEnumerator included, resumes it on the next frame, whereas Unity waits until such a
            // nested routine finishes.
            routine.wakeAt = routine.body.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
            routine.www = routine.body.Current as WWW;
        }

        internal void runCoroutines()
        {
            foreach (var r in routines.ToArray())
                if (routines.Contains(r) && Time.frameCount > r.frame && Time.time >= r.wakeAt && (r.www == null || r.www.isDone))
                    step(r);
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Quaternion localRotation = Quaternion.identity;

        // Keeps the world position and rotation, as Unity does.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var p = position;
                var r = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + parent.rotation * Vector3.Scale(parent.lossyScale, localPosition);
            set
            {
                if (parent == null) { localPosition = value; return; }
                var s = parent.lossyScale;
                localPosition = Vector3.Scale(Quaternion.Inverse(parent.rotation) * (value - parent.position), new Vector3(1 / s.x, 1 / s.y, 1 / s.z));
            }
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
        public void Rotate(float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);
    }

    public static class Time
    {
        public static float deltaTime, time;
        internal static int frameCount;
    }

    // The host's part of the engine: each call runs one frame of 1/60 s. Pending Awakes (also of
    // disabled components on active objects) come before any Start; then Update, coroutines and
    // LateUpdate, on active objects and enabled components only.
    public static class PlayerLoop
    {
        /// <summary>
        /// Unlike Unity's loop, there is no FixedUpdate or OnEnable step, and the frame time never
        /// follows real time.
        /// </summary>
        public static void RunFrame()
        {
            SceneManager.loadPending();
            var live = GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList();
            // Awake waits for the next frame here, while Unity runs it inside Instantiate or
            // AddComponent on an active object.
            foreach (var b in live.Where(b => !b.awoken))
            {
                b.awoken = true;
                b.call("Awake");
            }
            Time.frameCount++;
            Time.deltaTime = 1 / 60f;
            Time.time += Time.deltaTime;
            foreach (var b in live.Where(b => b.enabled && !b.started && !b.destroyed).ToList())
            {
                b.started = true;
                if (b.call("Start") is IEnumerator routine)
                    b.StartCoroutine(routine);
            }
            each(live, b => b.call("Update"));
            each(live, b => b.runCoroutines());
            each(live, b => b.call("LateUpdate"));
        }

        static void each(List<MonoBehaviour> live, Action<MonoBehaviour> act)
        {
            foreach (var b in live)
                if (b.enabled && b.started && !b.destroyed && b.gameObject.activeInHierarchy)
                    act(b);
        }
    }
}
