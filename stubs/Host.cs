// Stand-in for the Unity engine's host side, which can't be had here: what the example and the
// tests use to do the engine's part. It steps frames, puts touches on the screen, tells two
// objects that a trigger or a collision began or ended, and sets serialized fields as a scene
// file would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

namespace StandIn
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static readonly List<Object> destroyed = new List<Object>();
        internal static Vector2[] touches = new Vector2[0];

        public static int ScreenWidth = 1080;
        public static bool HasQuit;

        public static IEnumerable<GameObject> Objects { get { return objects; } }

        /// <summary>Empties the scene and makes the first of the scenes in build order active.</summary>
        public static void Reset(params string[] scenesInBuild)
        {
            objects.Clear();
            invokes.Clear();
            destroyed.Clear();
            Time.time = 0;
            HasQuit = false;
            SceneManager.scenesInBuild = scenesInBuild.ToList();
            SceneManager.LoadScene(0);
        }

        /// <summary>
        /// One frame with these touches held: Start once before a script's first step, FixedUpdate,
        /// the physics step, Update, the calls that Invoke made due, then what Destroy removes.
        /// </summary>
        public static void Frame(params Vector2[] touches)
        {
            Host.touches = touches;
            Time.time += Time.deltaTime;
            Step("FixedUpdate");
            foreach (GameObject o in objects.Where(o => o.activeSelf))
            {
                o.transform.position += (Vector3)(o.GetComponent<Rigidbody2D>()?.velocity ?? Vector2.zero) * Time.fixedDeltaTime;
                o.transform.position += (o.GetComponent<Rigidbody>()?.velocity ?? Vector3.zero) * Time.fixedDeltaTime;
            }
            Step("Update");
            foreach (var call in invokes.Where(c => c.due <= Time.time).OrderBy(c => c.due).ToList())
            {
                invokes.Remove(call);
                if (objects.Contains(call.target.gameObject) && call.target.gameObject.components.Contains(call.target))
                {
                    Call(call.target, call.method);
                }
            }
            foreach (Object o in destroyed)
            {
                o.isDestroyed = true;
                if (o is GameObject gameObject)
                {
                    objects.Remove(gameObject);
                }
                else
                {
                    ((Component)o).gameObject.components.Remove((Component)o);
                }
            }
            destroyed.Clear();
            Host.touches = new Vector2[0];
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / Time.fixedDeltaTime); i++)
            {
                Frame();
            }
        }

        public static void Enter(GameObject trigger, GameObject other) { Trigger("OnTriggerEnter2D", trigger, other); }
        public static void Exit(GameObject trigger, GameObject other) { Trigger("OnTriggerExit2D", trigger, other); }

        public static void Collide(GameObject a, GameObject b)
        {
            Send(a, "OnCollisionEnter2D", new Collision2D { gameObject = b });
            Send(b, "OnCollisionEnter2D", new Collision2D { gameObject = a });
        }

        /// <summary>Sets a field, private ones of base classes too, as a scene file sets a serialized one.</summary>
        public static void Set(Object target, string field, object value)
        {
            for (Type type = target.GetType(); ; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (info != null)
                {
                    info.SetValue(target, value);
                    return;
                }
            }
        }

        private static void Trigger(string message, GameObject a, GameObject b)
        {
            Send(a, message, b.GetComponent<Collider2D>());
            Send(b, message, a.GetComponent<Collider2D>());
        }

        private static void Send(GameObject o, string message, object argument)
        {
            if (o.activeSelf)
            {
                foreach (MonoBehaviour behaviour in o.components.OfType<MonoBehaviour>().ToList())
                {
                    Call(behaviour, message, argument);
                }
            }
        }

        private static void Step(string message)
        {
            foreach (MonoBehaviour behaviour in objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList())
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
                Call(behaviour, message);
            }
        }

        /// <summary>Finds the message by name, private too, as Unity does.</summary>
        private static void Call(MonoBehaviour behaviour, string name, params object[] arguments)
        {
            MethodInfo method = behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : arguments, null);
        }
    }
}
