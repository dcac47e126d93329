// Stand-in for the Unity engine's object model: objects, components, behaviours and game objects,
// with only the members the game's scripts call. What the engine does with them each frame is in
// Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool mDestroyed;

        // As in the engine, an object that has been destroyed compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            if (ReferenceEquals(a, b)) return true;
            return (a is null || a.mDestroyed) && (b is null || b.mDestroyed);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Unity's Equals treats a destroyed object as equal to null, as == does; this stub
        /// compares references only.
        /// </summary>
        public override bool Equals(object other)
        {
            return base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Transform : Component
    {
    }

    public class MonoBehaviour : Component
    {
        internal bool mAwoken;
        internal bool mStarted;

        /// <summary>
        /// Unlike Unity, this starts the routine even on an inactive object, and the routine keeps
        /// running after its object is deactivated or destroyed.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(routine);
            return new Coroutine(routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            Engine.StopCoroutine(routine.mRoutine);
        }
    }

    public class Coroutine
    {
        internal readonly IEnumerator mRoutine;

        internal Coroutine(IEnumerator routine)
        {
            mRoutine = routine;
        }
    }

    public class GameObject : Object
    {
        private readonly List<Component> mComponents = new List<Component>();

        public bool activeSelf { get; private set; } = true;

        public T AddComponent<T>() where T : Component
        {
            var component = (T)Activator.CreateInstance(typeof(T), true);
            component.gameObject = this;
            mComponents.Add(component);
            if (activeSelf) Engine.Wake(mComponents);
            return component;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value) Engine.Wake(mComponents);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public class Texture2D : Object
    {
    }

    public class AsyncOperation
    {
        private volatile bool mIsDone;

        public bool isDone
        {
            get { return mIsDone; }
            internal set { mIsDone = value; }
        }
    }
}
