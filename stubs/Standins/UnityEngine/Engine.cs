// Stand-in for the Unity engine's player loop, shared by the start and the tests: Awake when a
// component's GameObject is active, Start once, Update each frame, coroutines stepped (an
// AsyncOperation is waited on until it is done, anything else for one frame), and a component's
// serialized fields filled as loading a scene does. It renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        private const BindingFlags mFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private static readonly List<MonoBehaviour> mBehaviours = new List<MonoBehaviour>();
        private static readonly List<IEnumerator> mCoroutines = new List<IEnumerator>();

        /// <summary>
        /// Sets a component's field by name, public or [SerializeField], as the scene file would.
        /// </summary>
        public static void Fill(Object component, string field, object value)
        {
            component.GetType().GetField(field, mFlags).SetValue(component, value);
        }

        public static void Frame()
        {
            foreach (var behaviour in mBehaviours.ToArray())
            {
                if (behaviour.mDestroyed || !behaviour.gameObject.activeSelf) continue;
                if (!behaviour.mStarted)
                {
                    behaviour.mStarted = true;
                    Send(behaviour, "Start");
                }
                Send(behaviour, "Update");
            }

            foreach (var routine in mCoroutines.ToArray())
            {
                if (routine.Current is AsyncOperation operation && !operation.isDone) continue;
                Step(routine);
            }
        }

        /// <summary>
        /// Destroys every object the loop knows, as unloading the scene does.
        /// </summary>
        public static void Reset()
        {
            foreach (var behaviour in mBehaviours)
            {
                behaviour.mDestroyed = true;
                behaviour.gameObject.mDestroyed = true;
            }
            mBehaviours.Clear();
            mCoroutines.Clear();
        }

        internal static void Wake(List<Component> components)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToArray())
            {
                if (behaviour.mAwoken) continue;
                behaviour.mAwoken = true;
                mBehaviours.Add(behaviour);
                Send(behaviour, "Awake");
            }
        }

        internal static void StartCoroutine(IEnumerator routine)
        {
            mCoroutines.Add(routine);
            Step(routine);
        }

        internal static void StopCoroutine(IEnumerator routine)
        {
            mCoroutines.Remove(routine);
        }

        private static void Step(IEnumerator routine)
        {
            try
            {
                if (routine.MoveNext()) return;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            mCoroutines.Remove(routine);
        }

        // The engine calls its messages whatever their access, and logs what they throw.
        private static void Send(MonoBehaviour behaviour, string message)
        {
            var method = behaviour.GetType().GetMethod(message, mFlags, null, Type.EmptyTypes, null);
            try
            {
                method?.Invoke(behaviour, mFlags | BindingFlags.DoNotWrapExceptions, null, null, null);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }
}
