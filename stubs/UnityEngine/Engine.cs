// Stand-in for the Unity engine: the player loop (lifecycle, coroutines, frames and game time),
// scene loading and resources. The host registers the scenes and prefabs and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public string name;
            public IEnumerator body;
            public int frame;
            public double resumeAt;
            public bool endOfFrame;
        }

        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
        private static readonly List<Routine> routines = new List<Routine>();
        private static readonly List<GameObject> created = new List<GameObject>();
        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static int building;
        private static bool inFrame;
        internal static string pendingScene;

        internal static int frameCount;
        internal static double time;

        public static IReadOnlyList<GameObject> Roots
        {
            get { return roots; }
        }

        public static void AddScene(string name, Action build)
        {
            scenes[name] = build;
        }

        public static void AddPrefab(string path, Func<GameObject> build)
        {
            prefabs[path] = build;
        }

        /// <summary>Empties the scene and starts game time again; the registrations stay.</summary>
        public static void Reset()
        {
            Clear();
            destroyQueue.Clear();
            pendingScene = null;
            frameCount = 0;
            time = 0;
            Input.keys.Clear();
        }

        /// <summary>Destroys every object and builds the scene registered under that name.</summary>
        public static void Load(string scene)
        {
            Clear();
            Build(() => { scenes[scene](); return null; }, null);
        }

        private static void Clear()
        {
            foreach (GameObject root in roots)
            {
                MarkDestroyed(root);
            }
            roots.Clear();
            behaviours.Clear();
            routines.Clear();
        }

        /// <summary>Builds a whole tree first, then runs Awake and OnEnable on the active objects.</summary>
        internal static GameObject Build(Func<GameObject> build, Action<GameObject> place)
        {
            int first = created.Count;
            building++;
            GameObject root;
            try
            {
                root = build();
                if (place != null)
                {
                    place(root);
                }
            }
            finally
            {
                building--;
            }
            List<GameObject> made = created.Skip(first).ToList();
            created.RemoveRange(first, made.Count);
            foreach (GameObject gameObject in made.Where(g => g.activeInHierarchy))
            {
                WakeAll(gameObject);
            }
            return root;
        }

        internal static void Created(GameObject gameObject)
        {
            roots.Add(gameObject);
            if (building > 0)
            {
                created.Add(gameObject);
            }
        }

        private static void WakeAll(GameObject gameObject)
        {
            foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                Wake(behaviour);
            }
        }

        internal static void Wake(MonoBehaviour behaviour)
        {
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                Call(behaviour, "Awake");
            }
            Call(behaviour, "OnEnable");
        }

        /// <summary>Runs a pending Awake and OnEnable on each object that this activation shows.</summary>
        internal static void Enable(GameObject gameObject)
        {
            if (building > 0)
            {
                return;
            }
            foreach (Transform t in gameObject.transform.Tree().Where(t => t.gameObject.activeInHierarchy))
            {
                WakeAll(t.gameObject);
            }
        }

        private static void MarkDestroyed(GameObject root)
        {
            foreach (Transform t in root.transform.Tree())
            {
                t.gameObject.destroyed = true;
            }
        }

        /// <summary>Steps the coroutines that are due, those waiting for the end of the frame or the others.</summary>
        private static void Resume(bool endOfFrame)
        {
            foreach (Routine routine in routines.ToList())
            {
                if (routines.Contains(routine) && routine.endOfFrame == endOfFrame && routine.frame <= frameCount && time >= routine.resumeAt)
                {
                    Step(routine);
                }
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner, string name)
        {
            routines.RemoveAll(r => r.owner == owner && r.name == name);
        }

        internal static void StopInactiveCoroutines()
        {
            routines.RemoveAll(r => r.owner.gameObject.destroyed || !r.owner.gameObject.activeInHierarchy);
        }

        internal static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo method))
            {
                method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                methods[(type, name)] = method;
            }
            return method;
        }

        private static void Call(MonoBehaviour behaviour, string name)
        {
            MethodInfo method = Method(behaviour.GetType(), name);
            if (method != null)
            {
                Call(behaviour, method, null);
            }
        }

        /// <summary>An exception in a script is printed to standard error, and the frame goes on.</summary>
        internal static void Call(MonoBehaviour behaviour, MethodInfo method, object[] arguments)
        {
            try
            {
                method.Invoke(behaviour, arguments);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }

        private static bool Live(MonoBehaviour behaviour)
        {
            return !behaviour.gameObject.destroyed && behaviour.gameObject.activeInHierarchy;
        }

        /// <summary>Resumes a coroutine up to its next yield, and notes when it may go on.</summary>
        internal static void Step(Routine routine)
        {
            routines.Remove(routine);
            bool more;
            try
            {
                more = routine.body.MoveNext();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                more = false;
            }
            if (!more || !Live(routine.owner))
            {
                return;
            }
            object yielded = routine.body.Current;
            // Between frames, the host's calls belong to the coming frame.
            routine.frame = inFrame ? frameCount + 1 : frameCount;
            routine.resumeAt = 0;
            routine.endOfFrame = yielded is WaitForEndOfFrame;
            if (routine.endOfFrame)
            {
                routine.frame = frameCount;
            }
            else if (yielded is WaitForSeconds wait)
            {
                // Unlike Unity, where WaitForSeconds counts scaled time, the wait here ignores
                // Time.timeScale and counts frames of 1/60 s.
                routine.resumeAt = time + wait.seconds - 1e-6;
            }
            routines.Add(routine);
        }

        /// <summary>
        /// One frame: pending Start, Update, coroutines, then the end of the frame (WaitForEndOfFrame,
        /// Destroy, a pending LoadScene); then game time advances 1/60 s and the key presses clear.
        /// </summary>
        public static void Frame()
        {
            inFrame = true;
            foreach (MonoBehaviour behaviour in behaviours.ToList())
            {
                if (!behaviour.started && behaviour.awoken && Live(behaviour))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours.ToList())
            {
                if (behaviour.started && Live(behaviour))
                {
                    Call(behaviour, "Update");
                }
            }
            Resume(false);
            Resume(true);
            foreach (GameObject gameObject in destroyQueue.ToList())
            {
                MarkDestroyed(gameObject);
                gameObject.transform.parent = null;
                roots.Remove(gameObject);
            }
            destroyQueue.Clear();
            behaviours.RemoveAll(b => b.gameObject.destroyed);
            StopInactiveCoroutines();
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                Load(scene);
            }
            inFrame = false;
            frameCount++;
            time = frameCount / 60.0;
            Input.keys.Clear();
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class WaitForEndOfFrame
    {
    }

    public static class Time
    {
        /// <summary>
        /// Only stored in this stub; Unity's timeScale also slows game time and WaitForSeconds, but
        /// nothing here reads it.
        /// </summary>
        public static float timeScale { get; set; } = 1f;
    }

    public static class Resources
    {
        private static readonly Dictionary<string, GameObject> loaded = new Dictionary<string, GameObject>();

        /// <summary>The prefab the host registered under that path, or null.</summary>
        public static Object Load(string path)
        {
            if (!loaded.TryGetValue(path, out GameObject prefab) && Engine.prefabs.TryGetValue(path, out Func<GameObject> build))
            {
                prefab = new GameObject(path.Substring(path.LastIndexOf('/') + 1), build);
                loaded[path] = prefab;
            }
            return prefab;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Loads the scene at the end of the frame.</summary>
        public static void LoadScene(string sceneName)
        {
            Engine.pendingScene = sceneName;
        }
    }
}
