// The stand-in's own frame loop, in place of the Unity engine: it keeps the scene's objects, calls
// the scripts' message methods by name (Awake, OnEnable, Start, Update, OnDestroy, ...), runs
// coroutines and Invoke on a simulated clock, destroys objects at the end of a frame, and loads
// scenes through builders that the player registers. Single-threaded, like Unity. Not a Unity API:
// the player and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<(Object target, float at)> destroyQueue = new List<(Object, float)>();
        static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
        static readonly List<Action> nextFrame = new List<Action>();
        static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methodCache = new Dictionary<(Type, string, int), MethodInfo>();
        static List<MonoBehaviour> pendingAwake;
        static int? pendingScene;
        static AsyncOperation pendingOperation;

        /// <summary>
        /// Step always advances by this fixed frame length, unlike Unity, whose deltaTime follows
        /// the real time each frame took.
        /// </summary>
        public const float FrameTime = 1f / 30f;
        public static int ActiveSceneIndex { get; private set; } = -1;
        public static string ActiveSceneName => scenes.TryGetValue(ActiveSceneIndex, out var s) ? s.name : "";
        public static bool QuitRequested { get; internal set; }
        /// <summary>Exceptions thrown by scripts, logged and counted as Unity's console would show them.</summary>
        public static int ErrorCount { get; private set; }
        /// <summary>Counts the resets, so that the SDK stand-ins' singletons start afresh with a new phone.</summary>
        public static int Generation { get; private set; }

        public static void RegisterScene(int index, string name, Action build) => scenes[index] = (name, build);
        public static int SceneIndex(string name) => scenes.First(s => s.Value.name == name).Key;

        /// <summary>Destroys every object and forgets every timer and the clock: a fresh start for a test.</summary>
        public static void Reset()
        {
            foreach (var go in Roots().ToList()) DestroyNow(go);
            objects.Clear(); behaviours.Clear(); coroutines.Clear(); invokes.Clear();
            destroyQueue.Clear(); kept.Clear(); nextFrame.Clear();
            pendingAwake = null; pendingScene = null; pendingOperation = null;
            ActiveSceneIndex = -1; QuitRequested = false; ErrorCount = 0; Generation++;
            Time.Reset();
            Input.EndFrame();
            PlayerPrefs.Reload();
        }

        public static IReadOnlyList<GameObject> SceneObjects() => objects;
        public static IEnumerable<GameObject> Roots() => objects.Where(g => g.transform.parent == null);
        internal static int RootIndex(Transform t) => Roots().ToList().IndexOf(t.gameObject);

        // ---- scenes ----

        /// <summary>Loads a scene now: destroys what the last one left (but kept objects), builds the new one.</summary>
        public static void LoadScene(int index)
        {
            // Loads right away, whereas Unity's SceneManager.LoadScene takes effect on the next
            // frame; this loop gives that deferred form only through RequestLoad, which Frame
            // picks up at its end.
            if (!scenes.ContainsKey(index)) { Debug.LogError("Scene " + index + " couldn't be loaded because it has not been added to the build settings"); return; }
            foreach (var go in Roots().Where(g => !kept.Contains(g)).ToList()) DestroyNow(go);
            ActiveSceneIndex = index;
            Build(scenes[index].build);
            Debug.Log("Scene loaded: " + index + " " + scenes[index].name);
        }

        /// <summary>Runs a builder: Awake is held back until it is done and every serialized field is filled.</summary>
        public static void Build(Action build)
        {
            var outer = pendingAwake;
            pendingAwake = new List<MonoBehaviour>();
            try
            {
                build();
                foreach (var mb in pendingAwake.ToList()) SerializedFields.Fill(mb);
            }
            finally
            {
                var batch = pendingAwake;
                pendingAwake = outer;
                AwakeAll(batch);
            }
        }

        internal static AsyncOperation RequestLoad(int index)
        {
            pendingScene = index;
            pendingOperation = new AsyncOperation();
            return pendingOperation;
        }

        /// <summary>Takes an object out of the scene as an asset (a prefab): it never wakes, and Instantiate copies it.</summary>
        public static GameObject MakePrefab(GameObject go)
        {
            foreach (var t in Subtree(go))
            {
                var g = t.gameObject;
                objects.Remove(g);
                g.isPrefab = true;
                foreach (var mb in g.components.OfType<MonoBehaviour>())
                {
                    behaviours.Remove(mb);
                    pendingAwake?.Remove(mb);
                    SerializedFields.Fill(mb);
                }
            }
            if (go.transform.parent != null) go.transform.SetParent(null, false);
            return go;
        }

        // ---- objects coming and going ----

        internal static void Register(GameObject go) => objects.Add(go);

        internal static void Adopt(GameObject root)
        {
            var batch = new List<MonoBehaviour>();
            bool prefab = root.transform.parent != null && root.transform.parent.gameObject.isPrefab;
            foreach (var t in Subtree(root))
            {
                t.gameObject.isPrefab = prefab;
                if (prefab) continue;
                objects.Add(t.gameObject);
                var mbs = t.gameObject.components.OfType<MonoBehaviour>().ToList();
                behaviours.AddRange(mbs);
                batch.AddRange(mbs);
            }
            if (pendingAwake != null) pendingAwake.AddRange(batch); else AwakeAll(batch);
        }

        internal static void ComponentAdded(Component c)
        {
            if (!(c is MonoBehaviour mb) || c.gameObject.isPrefab) return;
            behaviours.Add(mb);
            if (pendingAwake != null) pendingAwake.Add(mb);
            else AwakeAll(new List<MonoBehaviour> { mb });
        }

        static void AwakeAll(List<MonoBehaviour> batch)
        {
            foreach (var mb in batch)
                if (!mb.destroyed && !mb.awoken && mb.gameObject.activeInHierarchy)
                {
                    mb.awoken = true;
                    Call(mb, "Awake");
                    if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) { mb.onEnableCalled = true; Call(mb, "OnEnable"); }
                }
        }

        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            if (go.isPrefab) return;
            foreach (var t in Subtree(go))
            {
                if (!ChainActive(t, go)) continue;
                foreach (var mb in t.gameObject.components.OfType<MonoBehaviour>().ToList())
                {
                    if (mb.destroyed || (pendingAwake != null && pendingAwake.Contains(mb))) continue;
                    if (nowActive) AwakeAll(new List<MonoBehaviour> { mb });
                    if (nowActive && mb.awoken && mb.enabled && !mb.onEnableCalled) { mb.onEnableCalled = true; Call(mb, "OnEnable"); }
                    if (!nowActive)
                    {
                        StopCoroutines(mb, c => true);
                        if (mb.onEnableCalled) { mb.onEnableCalled = false; Call(mb, "OnDisable"); }
                    }
                }
            }
        }

        static bool ChainActive(Transform t, GameObject top)
        {
            for (; t.gameObject != top; t = t.parent) if (!t.gameObject.activeSelf) return false;
            return true;
        }

        internal static void ParentChanged(GameObject go, bool wasActive)
        {
            if (go.activeInHierarchy != wasActive) ActiveChanged(go, go.activeInHierarchy);
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (!mb.awoken || !mb.gameObject.activeInHierarchy) return;
            if (mb.enabled && !mb.onEnableCalled) { mb.onEnableCalled = true; Call(mb, "OnEnable"); }
            else if (!mb.enabled && mb.onEnableCalled) { mb.onEnableCalled = false; Call(mb, "OnDisable"); }
        }

        internal static void KeepOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            // A child's root is kept along with its whole hierarchy, while Unity warns that
            // DontDestroyOnLoad works only for root GameObjects or components on them.
            if (go != null) kept.Add(go.transform.root.gameObject);
        }

        internal static void Destroy(Object target, float delay)
        {
            if (!ReferenceEquals(target, null)) destroyQueue.Add((target, Time.time + delay));
        }

        internal static void DestroyNow(Object target)
        {
            if (ReferenceEquals(target, null) || target.destroyed) return;
            if (target is GameObject go)
            {
                var all = Subtree(go).Select(t => t.gameObject).ToList();
                foreach (var g in all)
                    foreach (var c in g.components.ToList()) DestroyComponent(c);
                go.transform.parent?.children.Remove(go.transform);
                foreach (var g in all) { g.destroyed = true; objects.Remove(g); kept.Remove(g); }
            }
            else if (target is Transform t) DestroyNow(t.gameObject);
            else if (target is Component c)
            {
                DestroyComponent(c);
                c.gameObject.components.Remove(c);
            }
            else target.destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour mb && !mb.destroyed)
            {
                if (mb.onEnableCalled) { mb.onEnableCalled = false; Call(mb, "OnDisable"); }
                if (mb.awoken) Call(mb, "OnDestroy");
                StopCoroutines(mb, x => true);
                CancelInvoke(mb, null);
                behaviours.Remove(mb);
            }
            c.destroyed = true;
        }

        static IEnumerable<Transform> Subtree(GameObject go)
        {
            yield return go.transform;
            foreach (Transform child in go.transform)
                foreach (var t in Subtree(child.gameObject)) yield return t;
        }

        // ---- the frame ----

        /// <summary>Runs frames of game time until the given seconds have passed, as fast as possible.</summary>
        public static void Step(float seconds)
        {
            float end = Time.time + seconds - FrameTime / 2;
            do Frame(FrameTime); while (Time.time < end && !QuitRequested);
        }

        /// <summary>One frame: Start, Update, coroutines, Invoke, LateUpdate, the end-of-frame destroys and scene load.</summary>
        public static void Frame(float deltaTime)
        {
            Time.Advance(deltaTime);
            foreach (var action in nextFrame.ToList()) { nextFrame.Remove(action); action(); }
            DestroyDue();
            foreach (var mb in behaviours.ToList())
                if (!mb.destroyed && !mb.startCalled && mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy)
                {
                    mb.startCalled = true;
                    if (Call(mb, "Start") is IEnumerator routine) StartCoroutine(mb, routine);
                }
            foreach (var mb in behaviours.ToList())
                if (!mb.destroyed && mb.startCalled && mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "Update");
            foreach (var c in coroutines.ToList())
                if (!c.done && c.Ready()) Advance(c);
            coroutines.RemoveAll(c => c.done);
            foreach (var inv in invokes.ToList())
            {
                if (!invokes.Contains(inv) || inv.at > Time.time) continue;
                if (inv.repeat >= 0f) inv.at += Math.Max(inv.repeat, FrameTime); else invokes.Remove(inv);
                if (!inv.owner.destroyed) Call(inv.owner, inv.method);
            }
            foreach (var mb in behaviours.ToList())
                if (!mb.destroyed && mb.startCalled && mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "LateUpdate");
            DestroyDue();
            Input.EndFrame();
            // A requested load finishes at the end of the frame that asked for it, and its
            // AsyncOperation is done at once, whereas Unity's asynchronous loads finish over later
            // frames.
            if (pendingScene.HasValue)
            {
                int index = pendingScene.Value;
                var op = pendingOperation;
                pendingScene = null;
                LoadScene(index);
                if (op != null) op.Complete();
            }
        }

        // What was destroyed since the last frame ended (in Awake, say) is gone before any Start runs.
        static void DestroyDue()
        {
            foreach (var d in destroyQueue.Where(d => d.at <= Time.time).ToList())
            {
                destroyQueue.Remove(d);
                DestroyNow(d.target);
            }
        }

        /// <summary>Runs an action at the start of the next frame (the stand-ins' own delays).</summary>
        public static void OnNextFrame(Action action) => nextFrame.Add(action);

        /// <summary>The app loses focus (another app opened) and gets it back on the next frame.</summary>
        internal static void LoseFocus()
        {
            Broadcast("OnApplicationFocus", false);
            OnNextFrame(() => Broadcast("OnApplicationFocus", true));
        }

        public static void Broadcast(string method, object arg)
        {
            foreach (var mb in behaviours.ToList())
                if (!mb.destroyed && mb.awoken && mb.gameObject.activeInHierarchy) Call(mb, method, arg);
        }

        // ---- calling script methods by name ----

        static object Call(MonoBehaviour mb, string method, object arg) => CallByName(mb, method, new[] { arg });
        static object Call(MonoBehaviour mb, string method) => CallByName(mb, method, null);

        /// <summary>Calls a method of a script by name, private too, as Unity does; a missing method is no error.</summary>
        public static object CallByName(Component target, string method, object[] args)
        {
            var m = FindMethod(target.GetType(), method, args?.Length ?? 0);
            if (m == null) return null;
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { LogException(e.InnerException); }
            catch (ArgumentException e) { LogException(e); }
            return null;
        }

        public static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            if (methodCache.TryGetValue((type, name, argCount), out var found)) return found;
            for (var t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == argCount);
            return methodCache[(type, name, argCount)] = found;
        }

        /// <summary>Runs script code for a stand-in; what it throws is logged, and the loop goes on.</summary>
        internal static void Guard(Action action)
        {
            try { action(); }
            catch (Exception e) { LogException(e); }
        }

        public static void LogException(Exception e)
        {
            ErrorCount++;
            var frames = (e.StackTrace ?? "").Split('\n').Take(6).Select(l => l.Trim());
            Debug.LogError(e.GetType().Name + ": " + e.Message + "\n  " + string.Join("\n  ", frames));
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) return null;
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine(owner, routine);
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (var c in coroutines.Where(c => c.owner == (object)owner && which(c))) c.done = true;
        }

        static void Advance(Coroutine c)
        {
            while (!c.done)
            {
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.done = true; return; }
                var top = c.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { LogException(e); c.done = true; return; }
                if (!moved)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0) c.done = true;
                    continue;
                }
                var current = top.Current;
                switch (current)
                {
                    case WaitForSeconds w: float until = Time.time + w.seconds; c.Ready = () => Time.time >= until; return;
                    case Coroutine other: c.Ready = () => other.done; return;
                    case AsyncOperation op: c.Ready = () => op.isDone; return;
                    case CustomYieldInstruction y: c.Ready = () => !y.keepWaiting; return;
                    case IEnumerator nested: c.stack.Push(nested); continue;
                    default: int frame = Time.frameCount; c.Ready = () => Time.frameCount > frame; return;
                }
            }
        }

        // ---- Invoke ----

        class Invocation { public MonoBehaviour owner; public string method; public float at, repeat; }

        internal static void Invoke(MonoBehaviour owner, string method, float delay, float repeat) =>
            invokes.Add(new Invocation { owner = owner, method = method, at = Time.time + delay, repeat = repeat });
        internal static void CancelInvoke(MonoBehaviour owner, string method) =>
            invokes.RemoveAll(i => i.owner == (object)owner && (method == null || i.method == method));
        internal static bool IsInvoking(MonoBehaviour owner, string method) =>
            invokes.Any(i => i.owner == (object)owner && (method == null || i.method == method));

        // ---- which types are the engine's own ----

        internal static bool IsEngineType(Type t) => t.Assembly == typeof(Object).Assembly && !typeof(MonoBehaviour).IsAssignableFrom(t);

        internal static bool MadeOnDemand(Type t) =>
            IsEngineType(t) && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && t != typeof(Component)
            && t.Namespace != null && t.Namespace.StartsWith("UnityEngine") && t.Namespace != "UnityEngine.Networking";

        internal static bool IsSerialized(FieldInfo f) =>
            !f.IsStatic && !f.IsLiteral && !f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || f.IsDefined(typeof(SerializeField), false))
            && SerializedFields.IsSerializable(f.FieldType);
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal readonly string methodName;
        internal bool done;
        internal Func<bool> Ready = () => true;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
            var n = routine.GetType().Name;
            methodName = n.StartsWith("<") ? n.Substring(1, n.IndexOf('>') - 1) : n;
        }
        internal bool Runs(IEnumerator routine) => stack.Contains(routine);
    }
}
