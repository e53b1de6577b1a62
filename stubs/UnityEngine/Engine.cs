/*
 * Stand-in for the Unity engine's player loop, which the host program (example/) drives: scene
 * loading through registered builders, the messages (Awake, OnEnable, Start, Update, LateUpdate,
 * OnTriggerEnter/Stay/Exit, OnCollisionEnter, OnDestroy), coroutines on game time (frames keep to
 * real time while one waits on the network), continuations that run on the main thread once their
 * task is done, Instantiate that copies a hierarchy and re-points references inside it, deferred
 * Destroy, prefabs kept outside the scene, held keys and the contacts that the host delivers (none
 * to a disabled collider).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string method;
        internal object wait;
        internal float until;
        internal int frame;
        internal bool done;
    }

    public static class Engine
    {
        public const float FrameStep = 0.02f;
        internal const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static long created;
        internal static bool loading;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Object> pendingDestroy = new List<Object>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<(System.Threading.Tasks.Task task, Action then)> continuations = new List<(System.Threading.Tasks.Task, Action)>();
        internal static int mainThread;
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly List<(Collider obj, Collider part, bool trigger)> contacts = new List<(Collider, Collider, bool)>();
        static string pendingScene;
        internal static string activeScene = "";
        static int frameCount;
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        /// <summary>Exceptions that scripts threw; the engine logs them and goes on, as Unity does.</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();

        public static void Register(string scene, Action builder) => builders[scene] = builder;

        static List<(FieldInfo field, object value)> statics;

        /// <summary>Starts afresh, as a new run of the app: the scripts' static fields back to their
        /// first values, no scene, time zero, keys up, PlayerPrefs read from dataPath.</summary>
        public static void Reset(string dataPath)
        {
            statics ??= typeof(Engine).Assembly.GetTypes()
                .Where(t => !(t.Namespace ?? "").StartsWith("UnityEngine") && !t.Name.Contains('<') && !t.IsGenericTypeDefinition)
                .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                .Where(f => !f.IsInitOnly && !f.IsLiteral).Select(f => (f, f.GetValue(null))).ToList();
            foreach (var g in objects.ToList()) DestroyNow(g);
            foreach (var (field, value) in statics) field.SetValue(null, value);
            mainThread = Environment.CurrentManagedThreadId;
            objects.Clear(); coroutines.Clear(); continuations.Clear(); pendingDestroy.Clear(); contacts.Clear(); Exceptions.Clear();
            pendingScene = null; activeScene = "";
            Time.time = 0; Time.timeScale = 1; Time.deltaTime = FrameStep;
            Input.Reset();
            Application.persistentDataPath = dataPath;
            Application.quitRequested = false;
            PlayerPrefs.Load();
        }

        /// <summary>Marks a hierarchy made by a builder as a prefab: an asset outside the scene.</summary>
        public static GameObject Prefab(GameObject root)
        {
            foreach (var g in Hierarchy(root)) { g.isAsset = true; objects.Remove(g); }
            return root;
        }

        public static void LoadScene(string name)
        {
            foreach (var g in objects.ToList()) DestroyNow(g);
            contacts.Clear();
            activeScene = name;
            loading = true;
            try { builders[name](); } finally { loading = false; }
            Enable(objects.ToList().Where(g => g.activeInHierarchy));
        }

        internal static void RequestScene(string name) => pendingScene = name;

        /// <summary>Every object of the scene, inactive ones too.</summary>
        public static IEnumerable<GameObject> Live() => objects.Where(g => !g.destroyed).ToList();

        internal static IEnumerable<GameObject> Hierarchy(GameObject root)
        {
            yield return root;
            foreach (var child in root.transform.children.ToList())
                foreach (var g in Hierarchy(child.gameObject)) yield return g;
        }

        internal static void Enable(IEnumerable<GameObject> gos)
        {
            foreach (var g in gos.ToList())
                foreach (var m in g.components.OfType<MonoBehaviour>().ToList())
                {
                    if (!m.awoken) { m.awoken = true; Call(m, "Awake"); }
                    if (m.enabled) Call(m, "OnEnable");
                }
        }

        internal static object Call(MonoBehaviour m, string method, params object[] args)
        {
            var key = (m.GetType(), method, args.Length);
            if (!methods.TryGetValue(key, out var info))
                methods[key] = info = m.GetType().GetMethods(Any).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
            if (info == null || m.destroyed) return null;
            try
            {
                object result = info.Invoke(m, args);
                if (result is IEnumerator routine && method == "Start") Start(m, routine, null);
                return result;
            }
            catch (TargetInvocationException e) { Log(e.InnerException); }
            return null;
        }

        static void Log(Exception e)
        {
            Exceptions.Add(e);
            Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string method)
        {
            var c = new Coroutine { owner = owner, routine = routine, method = method };
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        static void Advance(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext()) { c.done = true; coroutines.Remove(c); return; }
            }
            catch (Exception e) { Log(e); c.done = true; coroutines.Remove(c); return; }
            c.wait = c.routine.Current;
            c.frame = frameCount;
            if (c.wait is WaitForSeconds w) c.until = Time.time + w.seconds;
        }

        static void Resume(Func<Coroutine, bool> ready)
        {
            foreach (var c in coroutines.ToList())
            {
                if (!coroutines.Contains(c)) continue;
                if (!c.owner || !c.owner.gameObject.activeInHierarchy) { coroutines.Remove(c); continue; }
                if (c.frame < frameCount && ready(c)) Advance(c);
            }
        }

        static IEnumerable<MonoBehaviour> Running() => Live().Where(g => g.activeInHierarchy)
            .SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(m => m.enabled).ToList();

        /// <summary>Runs one frame of FrameStep game time.</summary>
        public static void Step()
        {
            frameCount++;
            // Each frame here advances game time by the fixed FrameStep times timeScale. In Unity,
            // deltaTime is the measured length of the last frame.
            Time.deltaTime = FrameStep * Time.timeScale;
            Time.time += Time.deltaTime;
            Input.NextFrame();
            foreach (var (obj, part, trigger) in contacts.ToList())
                if (trigger && obj && part) Deliver(obj, part, "OnTriggerStay");
            foreach (var m in Running().Where(m => !m.started)) { m.started = true; Call(m, "Start"); }
            // No FixedUpdate is sent in this stub. Unity calls FixedUpdate on enabled scripts at a
            // fixed timestep, before Update.
            foreach (var m in Running().Where(m => m.started)) Call(m, "Update");
            foreach (var c in continuations.Where(c => c.task.IsCompleted).ToList())
            {
                continuations.Remove(c);
                try { c.then(); } catch (Exception e) { Log(e); }
            }
            // While a coroutine waits on the network or a continuation on its task, frames keep to
            // real time, as Unity's do.
            if (coroutines.Any(c => c.wait is WWW www && !www.isDone) || continuations.Count > 0) System.Threading.Thread.Sleep((int)(FrameStep * 1000));
            Resume(c => c.wait == null || c.wait is WaitForSeconds && Time.time >= c.until - 1e-4f
                || c.wait is WWW www && www.isDone || c.wait is Coroutine o && o.done
                || !(c.wait is WaitForSeconds || c.wait is WaitForEndOfFrame || c.wait is WWW || c.wait is Coroutine));
            foreach (var m in Running().Where(m => m.started)) Call(m, "LateUpdate");
            Resume(c => c.wait is WaitForEndOfFrame);
            FlushDestroy();
            if (pendingScene != null) { string s = pendingScene; pendingScene = null; LoadScene(s); }
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameStep) && !Application.quitRequested; i++) Step();
        }

        internal static void FlushDestroy()
        {
            foreach (var o in pendingDestroy.ToList()) DestroyNow(o);
            pendingDestroy.Clear();
        }

        static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is Component c)
            {
                // A destroyed script gets OnDestroy here with no OnDisable before it. Unity sends
                // OnDisable first to an enabled script whose object is active.
                if (c is MonoBehaviour m) Ending(m);
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                return;
            }
            if (!(o is GameObject root)) { o.destroyed = true; return; }
            root.transform.parentT?.children.Remove(root.transform);
            foreach (var g in Hierarchy(root).ToList())
            {
                foreach (var m in g.components.OfType<MonoBehaviour>()) Ending(m);
                g.destroyed = true;
                foreach (var comp in g.components) comp.destroyed = true;
                objects.Remove(g);
            }
        }

        /// <summary>A script about to be destroyed: its coroutines end, and it gets OnDestroy if it woke.</summary>
        static void Ending(MonoBehaviour m)
        {
            coroutines.RemoveAll(x => x.owner == m);
            if (m.awoken) Call(m, "OnDestroy");
        }

        // ---------------------------------------------------------------- Instantiate

        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (original is null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original is Component oc ? oc.gameObject : (GameObject)original;
            var map = new Dictionary<Object, Object>();
            var sources = Hierarchy(source).ToList();
            foreach (var g in sources)
            {
                var copy = new GameObject(false);
                map[g] = copy;
                foreach (var c in g.components) map[c] = (Component)Activator.CreateInstance(c.GetType(), true);
            }
            foreach (var pair in map.ToList()) CopyFields(pair.Key, pair.Value, map);
            var root = (GameObject)map[source];
            root.name = source.name + "(Clone)";
            root.transform.parentT = null;
            if (position.HasValue) { root.transform.localPosition = position.Value; root.transform.localRotation = rotation.Value; }
            foreach (var g in sources) { var copy = (GameObject)map[g]; copy.isAsset = false; objects.Add(copy); }
            if (!loading && root.activeInHierarchy) Enable(Hierarchy(root).Where(g => g.activeInHierarchy));
            return map[original];
        }

        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            for (Type type = from.GetType(); type != typeof(Object); type = type.BaseType)
                foreach (var f in type.GetFields(Any | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute)) || f.IsInitOnly) continue;
                    bool engine = type.Namespace != null && type.Namespace.StartsWith("UnityEngine");
                    if (!engine && !f.IsPublic && !f.IsDefined(typeof(SerializeField))) continue;
                    f.SetValue(to, MapValue(f.GetValue(from), map));
                }
            if (from is GameObject) to.name = from.name;
        }

        static object MapValue(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case Object o: return map.TryGetValue(o, out var copy) ? copy : o;
                case Array a:
                    var array = (Array)a.Clone();
                    for (int i = 0; i < array.Length; i++) array.SetValue(MapValue(a.GetValue(i), map), i);
                    return array;
                case IList list when value.GetType().IsGenericType:
                    var newList = (IList)Activator.CreateInstance(value.GetType());
                    foreach (var item in list) newList.Add(MapValue(item, map));
                    return newList;
                default: return value;
            }
        }

        // ---------------------------------------------------------------- keys and contacts

        public static void SetKey(KeyCode key, bool held) => Input.Set(key, held);

        /// <summary>The part's collider meets the object's: each side's scripts, and the part's
        /// Rigidbody object's, get OnTriggerEnter (OnCollisionEnter when neither is a trigger).</summary>
        public static void Touch(GameObject obj, GameObject part)
        {
            Collider a = obj.GetComponent<Collider>(), b = part.GetComponent<Collider>();
            bool trigger = a.isTrigger || b.isTrigger;
            contacts.Add((a, b, trigger));
            // Neither side needs a Rigidbody for these messages here. Unity sends trigger and
            // collision messages only when at least one of the two colliders has a Rigidbody.
            Deliver(a, b, trigger ? "OnTriggerEnter" : "OnCollisionEnter");
        }

        public static void Leave(GameObject obj, GameObject part)
        {
            Collider a = obj.GetComponent<Collider>(), b = part.GetComponent<Collider>();
            contacts.RemoveAll(x => x.obj == a && x.part == b);
            // OnTriggerExit is sent even when the contact was a collision. Unity sends
            // OnCollisionExit when a non-trigger contact ends.
            Deliver(a, b, "OnTriggerExit");
        }

        static void Deliver(Collider a, Collider b, string message)
        {
            if (!a.enabled || !b.enabled) return;
            Send(a, b, message);
            Send(b, a, message);
        }

        static void Send(Collider receiver, Collider other, string message)
        {
            var targets = new List<GameObject> { receiver.gameObject };
            var body = receiver.attachedRigidbody;
            if (body && body.gameObject != receiver.gameObject) targets.Add(body.gameObject);
            object arg = message == "OnCollisionEnter" ? new Collision(other) : (object)other;
            foreach (var g in targets.Where(g => g.activeInHierarchy))
                foreach (var m in g.components.OfType<MonoBehaviour>().Where(m => m.enabled).ToList()) Call(m, message, arg);
        }
    }
}
