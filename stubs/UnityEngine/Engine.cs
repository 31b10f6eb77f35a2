// Plain stand-in for the game engine: the frame step, coroutines, 2D triggers and deferred work.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        static List<Object> doomed = new List<Object>();
        static List<Routine> routines = new List<Routine>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo>();
        static int frame;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public float resumeAt;
            public int frame;
        }

        // A new run: every object is gone and saved prefs are read again
        public static void Reset()
        {
            objects.ForEach(Doom);
            Bury();
            routines.Clear();
            touching.Clear();
            Input.keys.Clear();
            frame = 0;
            Time.time = 0;
            Application.quitting = false;
            SceneManager.next = null;
            PlayerPrefs.Reload();
        }

        /// <summary>
        /// Triggers are checked after Update here. In Unity, physics and its trigger messages run
        /// before Update.
        /// </summary>
        public static void Step()
        {
            frame++;
            Time.time = frame * Time.deltaTime;
            foreach (MonoBehaviour b in Behaviours().Where(b => !b.awoken))
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            foreach (MonoBehaviour b in Behaviours().Where(b => b.enabled && !b.started))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (MonoBehaviour b in Behaviours().Where(b => b.enabled && b.started))
            {
                Send(b, "Update");
            }
            Triggers();
            foreach (Routine r in routines.ToList())
            {
                if (r.owner.dying || !r.owner.gameObject.activeInHierarchy)
                {
                    routines.Remove(r);
                }
                else if (frame > r.frame && Time.time >= r.resumeAt)
                {
                    routines.Remove(r);
                    Resume(r);
                }
            }
            Input.keys.Clear();
            Bury();
            if (SceneManager.next != null)
            {
                string scene = SceneManager.next;
                SceneManager.next = null;
                objects.Where(g => !g.kept && g.transform.parent == null).ToList().ForEach(Doom);
                Bury();
                SceneManager.Build(scene);
            }
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        }

        static void Send(MonoBehaviour b, string message, params object[] args)
        {
            if (b.dying || !b.gameObject.activeInHierarchy)
            {
                return;
            }
            var key = (b.GetType(), message);
            if (!methods.TryGetValue(key, out MethodInfo method))
            {
                methods[key] = method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            method?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        // Colliders that start or stop overlapping tell the behaviours of both objects
        static void Triggers()
        {
            // Any two enabled colliders overlap by circle distance alone. Unity needs a
            // Rigidbody2D and isTrigger set for trigger messages.
            List<Collider2D> colliders = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider2D>()).Where(c => c.enabled && !c.dying).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    if (Vector2.Distance(colliders[i].transform.position, colliders[j].transform.position) < colliders[i].radius + colliders[j].radius)
                    {
                        now.Add((colliders[i], colliders[j]));
                    }
                }
            }
            foreach (var pair in now.Where(p => !touching.Contains(p)))
            {
                Touch(pair.Item1, pair.Item2, "OnTriggerEnter2D");
            }
            foreach (var pair in touching.Where(p => !now.Contains(p)))
            {
                Touch(pair.Item1, pair.Item2, "OnTriggerExit2D");
            }
            touching = now;
        }

        static void Touch(Collider2D a, Collider2D b, string message)
        {
            foreach (MonoBehaviour m in a.gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                Send(m, message, b);
            }
            foreach (MonoBehaviour m in b.gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                Send(m, message, a);
            }
        }

        // Runs to the first yield at once
        internal static void Run(MonoBehaviour owner, IEnumerator steps)
        {
            Resume(new Routine { owner = owner, steps = steps });
        }

        internal static void Stop(MonoBehaviour owner)
        {
            routines.RemoveAll(r => r.owner == owner);
        }

        static void Resume(Routine r)
        {
            if (r.steps.MoveNext())
            {
                r.resumeAt = Time.time + ((r.steps.Current as WaitForSeconds)?.seconds ?? 0);
                r.frame = frame;
                routines.Add(r);
            }
        }

        internal static void Doom(Object obj)
        {
            if (obj.dying)
            {
                return;
            }
            obj.dying = true;
            doomed.Add(obj);
            if (obj is GameObject g)
            {
                g.components.ForEach(Doom);
                g.transform.children.ForEach(t => Doom(t.gameObject));
            }
        }

        // Deferred destroys: removed from the scene, and equal to null from now on
        static void Bury()
        {
            foreach (Object obj in doomed)
            {
                obj.dead = true;
                if (obj is GameObject g)
                {
                    objects.Remove(g);
                    g.transform.parentTransform?.children.Remove(g.transform);
                }
                else if (obj is Component c)
                {
                    c.gameObject.components.Remove(c);
                }
            }
            doomed.Clear();
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        /// <summary>
        /// The frame time is fixed at 1/60 s. Unity's deltaTime varies from frame to frame.
        /// </summary>
        public static float deltaTime => 1f / 60;
    }

    public enum KeyCode
    {
        None, Space, Escape,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
    }

    public static class Input
    {
        internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static Vector3 mousePosition;

        // Held for the next step only
        public static void Press(KeyCode key)
        {
            keys.Add(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keys.Contains(key);
        }

        /// <summary>
        /// Keys are held for one step only, so GetKey behaves like GetKeyDown. Unity's GetKey stays
        /// true while the key is held.
        /// </summary>
        public static bool GetKey(string name)
        {
            return keys.Any(k => k.ToString().ToLower() == name);
        }
    }

    public static class Application
    {
        public static bool isEditor => false;
        public static bool quitting { get; internal set; }

        public static void Quit()
        {
            quitting = true;
        }
    }

    public static class Cursor
    {
        /// <summary>
        /// Setting visible has no effect here. Unity hides the cursor.
        /// </summary>
        public static bool visible = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static Dictionary<string, System.Action> builders = new Dictionary<string, System.Action>();
        internal static string next;

        public static void Register(string name, System.Action build)
        {
            builders[name] = build;
        }

        // Loads at the end of the step
        public static void LoadScene(string name)
        {
            if (!builders.ContainsKey(name))
            {
                throw new System.ArgumentException("No scene named " + name);
            }
            next = name;
        }

        internal static void Build(string name)
        {
            builders[name]();
        }
    }
}
