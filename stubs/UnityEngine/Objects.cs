// Stand-in for the Unity engine's game objects and components: not the real engine, nothing is
// drawn. Unity's messages (Awake, OnEnable, OnDisable, Start, Update, LateUpdate, OnDestroy) are
// found by name on the component's class and its bases, and sent as the engine would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        /// <summary>
        /// The object is destroyed at once, in this call, unlike Unity, which waits until after the
        /// current Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                foreach (var child in go.transform.ToList())
                    Destroy(child.gameObject);
                foreach (var behaviour in go.components.OfType<MonoBehaviour>().ToList())
                    Engine.Kill(behaviour);
                go.transform.parent?.children.Remove(go.transform);
                go.destroyed = true;
                Engine.objects.Remove(go);
            }
            else if (obj is MonoBehaviour behaviour)
            {
                Engine.Kill(behaviour);
                behaviour.gameObject.components.Remove(behaviour);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public Camera camera => GetComponent<Camera>();

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, on, started;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool _active = true;

        public string name;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];

        public bool activeSelf => _active;

        public bool activeInHierarchy => _active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            _active = value;
            Engine.Refresh(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>Adds first the components that [RequireComponent] names and the object lacks.</summary>
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(required.type) == null)
                    AddComponent(required.type);
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            Engine.Refresh(this);
            return component;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        /// <summary>Calls the method on every behaviour of an active object.</summary>
        public void SendMessage(string methodName)
        {
            // A method name that no behaviour has is skipped silently, unlike Unity, which by
            // default logs an error when nothing receives the message.
            if (!activeInHierarchy) return;
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
                Engine.Send(behaviour, methodName);
        }
    }

    public class Transform : Component, IEnumerable<Transform>
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform _parent;

        public Transform parent
        {
            get => _parent;
            set
            {
                _parent?.children.Remove(this);
                // localPosition is kept, so the world position follows the new parent, unlike
                // Unity's parent setter, which keeps the world position.
                _parent = value;
                value?.children.Add(this);
                Engine.Refresh(gameObject);
            }
        }

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

        /// <summary>
        /// Sums local positions up the chain without the parents' scale, which Unity applies.
        /// </summary>
        public Vector3 position => parent == null ? localPosition : parent.position + localPosition;

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public Transform Find(string name) => children.FirstOrDefault(child => child.gameObject.name == name);

        public IEnumerator<Transform> GetEnumerator() => children.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Camera : MonoBehaviour
    {
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

        public float orthographicSize { get; set; } = 1f;

        /// <summary>The first camera made that is still there.</summary>
        public static Camera main => Engine.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        /// <summary>World units are screen pixels here.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position) => position;
    }
}
