// Stand-in for the Unity engine's player loop, for the host (the example and the tests): not the
// real engine. RunFrame runs one frame, Objects lists the live game objects in the order they were
// made, Clear destroys them all as an unloaded scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<(Type, string), MethodInfo> _messages = new Dictionary<(Type, string), MethodInfo>();

        public static IReadOnlyList<GameObject> Objects => objects;

        public static void RunFrame(float deltaTime, params KeyCode[] keysDown)
        {
            Time.deltaTime = deltaTime;
            Input.keysDown = keysDown;
            var behaviours = objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var behaviour in behaviours.Where(b => b.on && !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (var message in new[] { "Update", "LateUpdate" })
                foreach (var behaviour in behaviours.Where(b => b.on))
                    Send(behaviour, message);
            Input.keysDown = new KeyCode[0];
        }

        public static void Clear()
        {
            foreach (var root in objects.Where(o => o.transform.parent == null).ToList())
                Object.Destroy(root);
        }

        /// <summary>Sends Awake, OnEnable and OnDisable as the object and its children change state.</summary>
        internal static void Refresh(GameObject go)
        {
            foreach (var behaviour in go.components.OfType<MonoBehaviour>().ToList())
            {
                bool active = go.activeInHierarchy && !behaviour.destroyed;
                if (active && !behaviour.on)
                {
                    behaviour.on = true;
                    if (!behaviour.awoken)
                    {
                        behaviour.awoken = true;
                        Send(behaviour, "Awake");
                    }
                    Send(behaviour, "OnEnable");
                }
                else if (!active && behaviour.on)
                {
                    behaviour.on = false;
                    Send(behaviour, "OnDisable");
                }
            }
            foreach (var child in go.transform.ToList())
                Refresh(child.gameObject);
        }

        internal static void Kill(MonoBehaviour behaviour)
        {
            behaviour.destroyed = true;
            if (behaviour.on)
            {
                behaviour.on = false;
                Send(behaviour, "OnDisable");
            }
            Send(behaviour, "OnDestroy");
        }

        internal static void Send(MonoBehaviour behaviour, string name)
        {
            var type = behaviour.GetType();
            if (!_messages.TryGetValue((type, name), out var method))
            {
                for (var t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethod(name, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                _messages[(type, name)] = method;
            }
            try
            {
                method?.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                // An exception thrown in a message leaves RunFrame and skips the behaviours still
                // to run, unlike Unity, which logs it and goes on.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
