// Stand-in for the Unity engine: the player loop that a host drives one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine
        {
            public IEnumerator steps;
            public float wait;
        }

        static readonly string[] contactMessages = { "OnTriggerEnter2D", "OnTriggerStay2D", "OnTriggerExit2D", "OnCollisionEnter2D" };
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
        internal static string activeScene;
        internal static string pendingScene;

        public static IReadOnlyList<GameObject> Objects => objects;

        public static void Register(string scene, Action build) => scenes[scene] = build;

        // Drops the scene's objects and coroutines and builds the scene registered under that name.
        public static void Load(string scene)
        {
            foreach (var go in objects) go.inScene = false;
            objects.Clear();
            routines.Clear();
            touching.Clear();
            activeScene = scene;
            scenes[scene]();
        }

        // A prefab: an object kept out of the scene, only to be cloned.
        public static GameObject Prefab(GameObject go)
        {
            Object.Destroy(go);
            return go;
        }

        public static void Click(GameObject go) => Send(go, "OnMouseDown", null);

        // One frame with these keys held: Start and Update, coroutines, contacts, then a scene load.
        public static void Frame(params KeyCode[] held)
        {
            Input.Hold(held);
            var running = routines.ToArray();
            foreach (var b in objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>()))
            {
                if (!b.gameObject.activeInHierarchy) continue;
                if (!b.started)
                {
                    b.started = true;
                    Call(b, "Start", null);
                }
                Call(b, "Update", null);
            }
            // Coroutines started in this frame wait from the next one.
            foreach (var r in running)
            {
                if ((r.wait -= Time.deltaTime) <= 1e-4f) Resume(r);
            }
            Contacts();
            if (pendingScene != null)
            {
                var scene = pendingScene;
                pendingScene = null;
                Load(scene);
            }
        }

        internal static void StartCoroutine(IEnumerator steps)
        {
            var r = new Routine { steps = steps };
            routines.Add(r);
            Resume(r);
        }

        static void Resume(Routine r)
        {
            if (r.steps.MoveNext()) r.wait = (r.steps.Current as WaitForSeconds)?.seconds ?? 0f;
            else routines.Remove(r);
        }

        // Two active colliders touch while their distance is under the sum of their radii.
        static void Contacts()
        {
            var colliders = objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Collider2D>()).Where(c => c != null).ToList();
            var now = new HashSet<(GameObject, GameObject)>();
            foreach (var a in colliders.Where(c => contactMessages.Any(m => Handles(c.gameObject, m))))
            {
                foreach (var b in colliders)
                {
                    if (a == b || !a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy) continue;
                    if (Vector2.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius) continue;
                    bool trigger = a.isTrigger || b.isTrigger;
                    var pair = (a.gameObject, b.gameObject);
                    now.Add(pair);
                    if (!touching.Contains(pair))
                    {
                        if (trigger) Send(a.gameObject, "OnTriggerEnter2D", b);
                        else Send(a.gameObject, "OnCollisionEnter2D", new Collision2D(b.gameObject));
                    }
                    if (trigger) Send(a.gameObject, "OnTriggerStay2D", b);
                }
            }
            // A pair that touched and no longer does, gone or inactive included, leaves the trigger.
            foreach (var (a, b) in touching.Except(now))
            {
                var c = b.GetComponent<Collider2D>();
                if (a.GetComponent<Collider2D>().isTrigger || c.isTrigger) Send(a, "OnTriggerExit2D", c);
            }
            touching = now;
        }

        static bool Handles(GameObject go, string message) => go.components.Any(c => c is MonoBehaviour && Method(c, message) != null);

        // Messages reach a script's methods by name, private ones too, as Unity sends them.
        static void Send(GameObject go, string message, object argument)
        {
            foreach (var b in go.components.OfType<MonoBehaviour>().ToArray()) Call(b, message, argument);
        }

        static void Call(MonoBehaviour b, string message, object argument)
        {
            var m = Method(b, message);
            m?.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { argument });
        }

        static MethodInfo Method(Component c, string message)
        {
            var key = (c.GetType(), message);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return m;
        }
    }
}
