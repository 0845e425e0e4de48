// Stand-in for the Unity engine (UnityEngine), which can't be had here. It holds only what the
// scripts in src/ call, under Unity's names, and runs them as the engine does; StandIn.Host is
// the engine's host side. No rendering, no scene files, no collision solving.
using System;
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace UnityEngine
{
#pragma warning disable CS0660, CS0661
    public class Object
    {
        public string name;
        internal bool isDestroyed;

        /// <summary>Removes the component or the object at the end of the frame.</summary>
        public static void Destroy(Object obj) { Host.destroyed.Add(obj); }

        /// <summary>A destroyed object equals null, as in Unity.</summary>
        public static bool operator ==(Object a, Object b) { return ReferenceEquals(a?.isDestroyed == false ? a : null, b?.isDestroyed == false ? b : null); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
    }
#pragma warning restore CS0660, CS0661

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Host.objects.Add(this);
        }

        /// <summary>A RectTransform replaces the object's Transform and keeps its place, as in Unity.</summary>
        public T AddComponent<T>() where T : Component
        {
            T component = Activator.CreateInstance<T>();
            component.gameObject = this;
            if (component is Transform added)
            {
                components.Remove(transform);
                added.localPosition = transform.localPosition;
                transform = added;
            }
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public void SetActive(bool value) { activeSelf = value; }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Host.objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Calls the method, private too, once after that much game time.</summary>
        public void Invoke(string methodName, float time) { Host.invokes.Add((this, methodName, Time.time + time)); }

        public void CancelInvoke(string methodName) { Host.invokes.RemoveAll(c => ReferenceEquals(c.target, this) && c.method == methodName); }
    }

    /// <summary>Position only, relative to the parent; no rotation.</summary>
    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }
    }

    /// <summary>
    /// Anchored at its parent's centre with its pivot at its own centre, so anchoredPosition is the
    /// offset of its centre from the parent's; on a Screen Space Overlay canvas position is in screen
    /// points.
    /// </summary>
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Vector2 anchoredPosition { get { return localPosition; } set { localPosition = value; } }
    }

    public class Camera : Behaviour { }

    public class Collider2D : Behaviour { }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    /// <summary>
    /// Its velocity moves the transform at each physics step; nothing else of physics. Once it is
    /// destroyed, using its velocity throws, as in Unity.
    /// </summary>
    public class Rigidbody2D : Component
    {
        private Vector2 current;

        public Vector2 velocity
        {
            get { return isDestroyed ? throw new MissingReferenceException() : current; }
            set { current = isDestroyed ? throw new MissingReferenceException() : value; }
        }
    }

    public class MissingReferenceException : Exception { }

    public enum ForceMode { VelocityChange }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public void AddForce(Vector3 force, ForceMode mode) { velocity += force; }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    /// <summary>Every frame is one fixed step long.</summary>
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get { return fixedDeltaTime; } }
        public static float fixedDeltaTime { get; set; } = 0.02f;
    }

    public struct Touch
    {
        public Vector2 position { get; internal set; }
    }

    public static class Input
    {
        public static int touchCount { get { return Host.touches.Length; } }
        public static Touch GetTouch(int index) { return new Touch { position = Host.touches[index] }; }
    }

    public static class Screen
    {
        public static int width { get { return Host.ScreenWidth; } }
    }

    public static class Application
    {
        public static void Quit() { Host.HasQuit = true; }
    }

    public static class Mathf
    {
        public static float Abs(float f) { return Math.Abs(f); }
    }
}
