// Stand-in for the engine's player loop: the build list of scenes, scene loading, the frame
// (Start, FixedUpdate, the physics step, Update, coroutines, OnAnimatorMove) and coroutines.
// The host registers the scenes, sets Input and calls Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Seconds of one frame at a time scale of 1.</summary>
        public const float step = 0.02f;

        /// <summary>The build list: each scene's name and the code that builds it.</summary>
        public static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();

        /// <summary>The current scene's objects; prefabs are kept out of it.</summary>
        public static List<GameObject> objects = new List<GameObject>();

        internal static int level = -1;
        static int pending = -1;
        static List<Routine> routines = new List<Routine>();
        static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float resume;
            public bool done;
        }

        internal static void Load(int index, string asked)
        {
            if (index < 0 || index >= scenes.Count) Console.WriteLine("Scene '" + asked + "' couldn't be loaded: it is not in the build list");
            else pending = index;
        }

        /// <summary>Takes a prefab and its children out of the scene: Instantiate copies it in.</summary>
        public static void KeepOut(GameObject prefab)
        {
            objects.Remove(prefab);
            foreach (Transform child in prefab.transform.children) KeepOut(child.gameObject);
        }

        public static void Frame()
        {
            if (pending >= 0)
            {
                // On a scene load this stub only marks the old objects destroyed. Unity also sends
                // OnDestroy to their scripts.
                foreach (GameObject o in objects) o.destroyed = true;
                objects = new List<GameObject>();
                routines = new List<Routine>();
                started = new HashSet<MonoBehaviour>();
                touching = new HashSet<(Collider, Collider)>();
                level = pending;
                pending = -1;
                scenes[level].build();
            }
            Time.deltaTime = step * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour b in Live())
                if (started.Add(b)) Send(b, "Start");
            // Here FixedUpdate runs once every frame, even at a time scale of 0. Unity runs it
            // once per elapsed fixed step, so not at all while paused.
            foreach (MonoBehaviour b in Live()) Send(b, "FixedUpdate");
            Simulate();
            foreach (MonoBehaviour b in Live()) Send(b, "Update");
            // Here a coroutine stops only when its owner is destroyed. Unity also stops it when
            // the owner's GameObject is deactivated.
            foreach (Routine r in routines.ToArray())
                if (r.owner.Dead) r.done = true;
                else if (Time.time >= r.resume) Advance(r);
            routines.RemoveAll(r => r.done);
            foreach (MonoBehaviour b in Live())
                if (b.GetComponent<Animator>()) Send(b, "OnAnimatorMove");
            Input.press = Input.release = false;
            Input.key = null;
        }

        /// <summary>Enabled scripts of active objects, checked again as each is reached.</summary>
        static IEnumerable<MonoBehaviour> Live() =>
            objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray())
                .Where(b => b.enabled && b.gameObject.activeInHierarchy);

        internal static IEnumerable<BoxCollider> Boxes() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider>()).Where(c => c.enabled);

        /// <summary>Moves non-kinematic bodies by their velocity, then sends OnCollisionEnter for boxes that begin to overlap.</summary>
        static void Simulate()
        {
            foreach (GameObject o in objects.Where(o => o.activeInHierarchy))
                foreach (Rigidbody body in o.components.OfType<Rigidbody>())
                    if (!body.isKinematic) o.transform.position += body.velocity * Time.deltaTime;
            BoxCollider[] boxes = Boxes().ToArray();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < boxes.Length; i++)
                for (int j = i + 1; j < boxes.Length; j++)
                {
                    BoxCollider a = boxes[i], b = boxes[j];
                    if (a.Dead || b.Dead || !(Moves(a) || Moves(b)) || !Overlap(a, b)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    Collide(a, b);
                    Collide(b, a);
                }
            touching = now;
        }

        static bool Moves(Collider c) => c.GetComponent<Rigidbody>() is Rigidbody body && !body.isKinematic;

        static bool Overlap(BoxCollider a, BoxCollider b)
        {
            for (int axis = 0; axis < 3; axis++)
                if (a.max[axis] <= b.min[axis] || b.max[axis] <= a.min[axis]) return false;
            return true;
        }

        static void Collide(Collider self, Collider other)
        {
            foreach (MonoBehaviour b in self.gameObject.components.OfType<MonoBehaviour>().ToArray())
                Send(b, "OnCollisionEnter", new Collision { collider = other });
        }

        internal static void StartCoroutine(MonoBehaviour owner, string name, object value)
        {
            if (Send(owner, name, value) is IEnumerator body)
            {
                var r = new Routine { owner = owner, body = body };
                Advance(r);
                if (!r.done) routines.Add(r);
            }
        }

        static void Advance(Routine r)
        {
            try
            {
                r.done = !r.body.MoveNext();
            }
            catch (Exception e)
            {
                Report(e);
                r.done = true;
            }
            if (!r.done) r.resume = Time.time + (r.body.Current is WaitForSeconds wait ? wait.seconds : 0f);
        }

        /// <summary>Calls a script's message method, if it has one; like the engine, an exception is logged and play goes on.</summary>
        internal static object Send(MonoBehaviour b, string name, object argument = null)
        {
            var key = (b.GetType(), name);
            if (!methods.TryGetValue(key, out MethodInfo method))
                methods[key] = method = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return null;
            try
            {
                return method.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
                return null;
            }
        }

        static void Report(Exception e) => Console.WriteLine(e.GetType().Name + ": " + e.Message);
    }
}
