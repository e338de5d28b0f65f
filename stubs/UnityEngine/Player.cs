// Stand-in for the game engine's player (not the engine itself): one player in simulated time that
// the host drives frame by frame. It keeps the scene's objects, wakes and updates the scripts,
// resumes their coroutines and loads scenes from the builders the host registers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        public const int FramesPerSecond = 60;
        public static int frame;
        public static double time => frame / (double)FramesPerSecond;
        public static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<GameObject> destroyed = new List<GameObject>();
        static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        static List<MonoBehaviour> building;

        class Routine
        {
            public MonoBehaviour owner;
            public string name;
            public IEnumerator body;
            public object wait;
            public int frame;
            public readonly Coroutine handle = new Coroutine();
        }

        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        /// <summary>Destroys every object, as on quitting, for a new run in the same process.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.Where(go => go.transform.parent == null).ToList())
                DestroyNow(go);
            objects.Clear();
            routines.Clear();
            destroyed.Clear();
            loads.Clear();
            Input.Clear();
        }

        /// <summary>Unloads the scene (but for DontDestroyOnLoad objects), builds the named one and wakes it.</summary>
        public static void LoadScene(string name)
        {
            // An unknown name throws here, whereas Unity logs an error and loads nothing.
            if (!scenes.TryGetValue(name, out Action build))
                throw new ArgumentException("No scene named " + name);
            foreach (GameObject go in objects.ToList())
                if (!go.keep && go.transform.parent == null)
                    DestroyNow(go);
            building = new List<MonoBehaviour>();
            build();
            List<MonoBehaviour> created = building;
            building = null;
            foreach (MonoBehaviour behaviour in created)
                Wake(behaviour);
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
                Frame();
        }

        public static void Seconds(double seconds) => Frames((int)Math.Round(seconds * FramesPerSecond));

        public static void Frame()
        {
            frame++;
            foreach (AsyncOperation load in loads.ToList())
            {
                // An async load reports 0.9 after one frame and, if activation is allowed, builds
                // the scene in that same frame, rather than loading over several frames as in
                // Unity.
                load.progress = 0.9f;
                if (load.allowSceneActivation)
                {
                    loads.Remove(load);
                    LoadScene(load.sceneName);
                    load.isDone = true;
                }
            }
            List<MonoBehaviour> live = Behaviours().ToList();
            foreach (MonoBehaviour behaviour in live)
                if (behaviour.awake && !behaviour.started && behaviour.gameObject.activeInHierarchy && !behaviour.gameObject.isDestroyed)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            foreach (MonoBehaviour behaviour in live)
                if (behaviour.started && behaviour.gameObject.activeInHierarchy && !behaviour.gameObject.isDestroyed)
                    Call(behaviour, "Update");
            foreach (Routine routine in routines.ToList())
                if (routines.Contains(routine) && routine.frame < frame && Due(routine.wait))
                {
                    try
                    {
                        Step(routine);
                    }
                    catch (Exception e)
                    {
                        routines.Remove(routine);
                        Debug.Log("Exception: " + e);
                    }
                }
            foreach (GameObject go in destroyed.ToList())
                DestroyNow(go);
            destroyed.Clear();
            Input.EndFrame();
        }

        static bool Due(object wait)
        {
            if (wait is WaitForSeconds seconds)
                return time >= seconds.end - 1e-6;
            if (wait is AsyncOperation load)
                return load.isDone;
            if (wait is Coroutine started)
                return !routines.Any(r => r.handle == started);
            // Any other yielded value, a nested IEnumerator included, resumes the routine on the
            // next frame; Unity would first run a yielded IEnumerator as a nested coroutine.
            return true;
        }

        static void Step(Routine routine)
        {
            routine.frame = frame;
            if (routine.body.MoveNext())
            {
                routine.wait = routine.body.Current;
                if (routine.wait is WaitForSeconds seconds)
                    seconds.end = time + seconds.seconds;
            }
            else
                routines.Remove(routine);
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body, string name)
        {
            Routine routine = new Routine { owner = owner, body = body, name = name };
            routines.Add(routine);
            try
            {
                Step(routine);
            }
            catch
            {
                routines.Remove(routine);
                throw;
            }
            return routine.handle;
        }

        internal static void StopRoutines(MonoBehaviour owner, string name) =>
            routines.RemoveAll(r => r.owner == owner && r.name == name);

        internal static void StopRoutines(GameObject go) =>
            routines.RemoveAll(r => r.owner.gameObject == go || !r.owner.gameObject.activeInHierarchy);

        internal static IEnumerable<MonoBehaviour> Behaviours() =>
            objects.SelectMany(go => go.components).OfType<MonoBehaviour>();

        internal static void Added(GameObject go) => objects.Add(go);

        internal static void Added(Component component)
        {
            if (component is MonoBehaviour behaviour)
            {
                if (building != null)
                    building.Add(behaviour);
                else
                    Wake(behaviour);
            }
        }

        internal static bool Building => building != null;

        /// <summary>Awake and OnEnable, once the object is active.</summary>
        internal static void Wake(MonoBehaviour behaviour)
        {
            if (behaviour.gameObject.isDestroyed || !behaviour.gameObject.activeInHierarchy)
                return;
            if (!behaviour.awake)
            {
                behaviour.awake = true;
                Call(behaviour, "Awake");
            }
            if (!behaviour.enabledNow && behaviour.gameObject.activeInHierarchy)
            {
                behaviour.enabledNow = true;
                Call(behaviour, "OnEnable");
            }
        }

        internal static void Disable(GameObject go)
        {
            foreach (MonoBehaviour behaviour in go.Hierarchy().SelectMany(g => g.components).OfType<MonoBehaviour>())
                if (behaviour.enabledNow)
                {
                    behaviour.enabledNow = false;
                    Call(behaviour, "OnDisable");
                }
            StopRoutines(go);
        }

        internal static void Destroy(GameObject go)
        {
            go.isDestroyed = true;
            destroyed.Add(go);
        }

        static void DestroyNow(GameObject go)
        {
            go.isDestroyed = true;
            // No OnDestroy message is sent here, unlike Unity, which sends it to each script on a
            // destroyed object.
            Disable(go);
            foreach (GameObject child in go.Hierarchy().ToList())
            {
                child.isDestroyed = true;
                objects.Remove(child);
                routines.RemoveAll(r => r.owner.gameObject == child);
            }
            go.transform.parent = null;
        }

        internal static void Load(AsyncOperation load) => loads.Add(load);

        /// <summary>Calls a message method, public or private; an exception is logged and play goes on.</summary>
        static void Call(MonoBehaviour behaviour, string message)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method == null)
                return;
            try
            {
                // A Start or other message that returns IEnumerator is invoked but its body never
                // runs, since the enumerator is dropped; Unity would run it as a coroutine.
                method.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log("Exception in " + behaviour.GetType().Name + "." + message + ": " + e.InnerException);
            }
        }
    }
}
