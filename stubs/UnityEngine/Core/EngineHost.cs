// Stand-in for the Unity player loop: the scene's objects, script messages, coroutines, destroy and level loading, run frame by frame by the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        // The unscaled duration of one frame.
        public static float FrameTime = 1f / 60f;
        // While true, new GameObjects (and Instantiate copies) are prefab assets: outside the scene, no messages.
        public static bool PrefabMode;
        // Called at the end of the frame after Application.LoadLevel(i), once the old scene is gone.
        public static Action<int> SceneLoader;
        // Exceptions thrown by scripts; like Unity, they are logged and the frame goes on.
        public static List<Exception> Exceptions = new List<Exception>();

        internal static List<GameObject> objects = new List<GameObject>();
        static List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static List<MonoBehaviour> s_PendingStart = new List<MonoBehaviour>();
        static List<Coroutine> s_Coroutines = new List<Coroutine>();
        static List<KeyValuePair<Object, double>> s_Destroys = new List<KeyValuePair<Object, double>>();
        static List<Invocation> s_Invokes = new List<Invocation>();
        internal static int s_PendingLevel = -1;

        class Invocation { public MonoBehaviour owner; public string method; public double due; }

        class Messages
        {
            public MethodInfo Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnGUI, OnDisable, OnDestroy;
        }
        static Dictionary<Type, Messages> s_Messages = new Dictionary<Type, Messages>();
        static Dictionary<Type, Dictionary<string, MethodInfo>> s_Methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        static GameObject[] s_AllCache;

        // Live scene objects, active or not (a copy, rebuilt only when objects come or go).
        public static IEnumerable<GameObject> AllObjects
        {
            get
            {
                if (s_AllCache == null)
                {
                    List<GameObject> live = new List<GameObject>(objects.Count);
                    foreach (GameObject go in objects) if (!go.m_Destroyed) live.Add(go);
                    s_AllCache = live.ToArray();
                }
                return s_AllCache;
            }
        }

        // ---- frame loop ----

        public static void Step()
        {
            Time.s_FrameCount++;
            Time.s_UnscaledDeltaTime = FrameTime;
            Time.s_DeltaTime = FrameTime * Time.s_TimeScale;
            Time.s_Time += Time.s_DeltaTime;
            Time.s_Realtime += FrameTime;
            Input.NewFrame();

            ProcessDestroys(); // what was destroyed between frames (for example in Awake while the host built the scene)
            RunPendingStarts();

            while (Time.s_FixedTime + Time.s_FixedDeltaTime <= Time.s_Time + 1e-9)
            {
                Time.s_FixedTime += Time.s_FixedDeltaTime;
                Time.s_InFixedStep = true;
                try
                {
                    CallAll(m => m.FixedUpdate);
                    Physics2D.Simulate(Time.s_FixedDeltaTime);
                    ResumeCoroutines(Coroutine.Wait.FixedUpdate);
                }
                finally { Time.s_InFixedStep = false; }
            }

            CallAll(m => m.Update);
            RunInvokes();
            ResumeCoroutines(Coroutine.Wait.NextFrame);
            CallAll(m => m.LateUpdate);
            // OnGUI is called once per frame here, while Unity calls it at least twice per frame,
            // once for each GUI event such as Layout and Repaint.
            CallAll(m => m.OnGUI);
            ResumeCoroutines(Coroutine.Wait.EndOfFrame);

            ProcessDestroys();
            if (s_PendingLevel >= 0) LoadLevelNow();
            Sweep();
        }

        public static void Run(float seconds)
        {
            double end = Time.s_Realtime + seconds - 1e-6;
            while (Time.s_Realtime < end) Step();
        }

        public static void Reset()
        {
            foreach (GameObject go in objects)
            {
                go.m_Destroyed = true;
                foreach (Component c in go.m_Components) c.m_Destroyed = true;
            }
            objects.Clear();
            s_AllCache = null;
            s_Behaviours.Clear();
            s_PendingStart.Clear();
            foreach (Coroutine c in s_Coroutines) c.m_Done = true;
            s_Coroutines.Clear();
            s_Destroys.Clear();
            s_Invokes.Clear();
            s_PendingLevel = -1;
            PrefabMode = false;
            Input.Reset();
            Time.Reset();
            Debug.History.Clear();
            Exceptions.Clear();
            Application.OpenedUrls.Clear();
            Application.QuitRequested = false;
        }

        public static void SendToAll(string message, object arg)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (mb.m_Destroyed || !mb.m_GameObject.activeInHierarchy) continue;
                CallMessage(mb, message, arg);
            }
        }

        // ---- messages ----

        static Messages MessagesOf(Type t)
        {
            Messages m;
            if (s_Messages.TryGetValue(t, out m)) return m;
            m = new Messages
            {
                Awake = FindMethod(t, "Awake", 0), OnEnable = FindMethod(t, "OnEnable", 0), Start = FindMethod(t, "Start", 0),
                FixedUpdate = FindMethod(t, "FixedUpdate", 0), Update = FindMethod(t, "Update", 0), LateUpdate = FindMethod(t, "LateUpdate", 0),
                OnGUI = FindMethod(t, "OnGUI", 0), OnDisable = FindMethod(t, "OnDisable", 0), OnDestroy = FindMethod(t, "OnDestroy", 0)
            };
            s_Messages[t] = m;
            return m;
        }

        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        static MethodInfo FindMethod(Type t, string name, int args)
        {
            for (; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(Flags))
                    if (m.Name == name && m.GetParameters().Length == args) return m;
            return null;
        }

        // A method by name with at most one parameter, fewest parameters first (for SendMessage, StartCoroutine(string), Invoke).
        internal static MethodInfo FindMethod(Type t, string name)
        {
            Dictionary<string, MethodInfo> byName;
            if (!s_Methods.TryGetValue(t, out byName)) s_Methods[t] = byName = new Dictionary<string, MethodInfo>();
            MethodInfo m;
            if (!byName.TryGetValue(name, out m))
            {
                m = FindMethod(t, name, 0) ?? FindMethod(t, name, 1);
                byName[name] = m;
            }
            return m;
        }

        static object Call(MonoBehaviour mb, MethodInfo m, object[] args)
        {
            try { return m.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, args, null); }
            catch (Exception e) { Report(e); return null; }
        }

        static void Report(Exception e)
        {
            Exceptions.Add(e);
            Debug.LogException(e);
        }

        internal static void CallMessage(MonoBehaviour mb, string name, object arg)
        {
            MethodInfo m = FindMethod(mb.GetType(), name);
            if (m == null) return;
            Call(mb, m, m.GetParameters().Length == 0 ? null : new object[] { arg });
        }

        static void CallAll(Func<Messages, MethodInfo> pick)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (mb.m_Destroyed || !mb.m_Started || !mb.m_Enabled) continue;
                MethodInfo m = pick(MessagesOf(mb.GetType()));
                if (m == null || !mb.m_GameObject.activeInHierarchy) continue;
                Call(mb, m, null);
            }
        }

        static void RunPendingStarts()
        {
            List<MonoBehaviour> keep = new List<MonoBehaviour>();
            for (int i = 0; i < s_PendingStart.Count; i++)
            {
                MonoBehaviour mb = s_PendingStart[i];
                if (mb.m_Destroyed || !mb.m_GameObject.m_InScene) continue;
                if (!mb.m_Enabled || !mb.m_GameObject.activeInHierarchy) { keep.Add(mb); continue; }
                mb.m_Started = true;
                MethodInfo m = MessagesOf(mb.GetType()).Start;
                if (m == null) continue;
                IEnumerator routine = Call(mb, m, null) as IEnumerator;
                if (routine != null) StartCoroutine(mb, routine, null);
            }
            s_PendingStart = keep;
        }

        // ---- object bookkeeping ----

        internal static void AddObject(GameObject go, bool inScene)
        {
            go.m_InScene = inScene;
            if (inScene) { objects.Add(go); s_AllCache = null; }
        }

        internal static void ComponentAdded(Component c)
        {
            GameObject go = c.m_GameObject;
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || !go.m_InScene) return;
            s_Behaviours.Add(mb);
            if (go.activeInHierarchy) Activate(mb);
        }

        // Awake once, then OnEnable if enabled; Start is queued for the next frame.
        static void Activate(MonoBehaviour mb)
        {
            Messages msgs = MessagesOf(mb.GetType());
            if (!mb.m_Awoken)
            {
                mb.m_Awoken = true;
                if (msgs.Awake != null) Call(mb, msgs.Awake, null);
            }
            if (mb.m_Destroyed || !mb.m_Enabled || mb.m_OnEnabled || !mb.m_GameObject.activeInHierarchy) return;
            mb.m_OnEnabled = true;
            if (msgs.OnEnable != null) Call(mb, msgs.OnEnable, null);
            if (!mb.m_StartQueued)
            {
                mb.m_StartQueued = true;
                s_PendingStart.Add(mb);
            }
        }

        static void Deactivate(MonoBehaviour mb)
        {
            if (!mb.m_OnEnabled) return;
            mb.m_OnEnabled = false;
            MethodInfo m = MessagesOf(mb.GetType()).OnDisable;
            if (m != null) Call(mb, m, null);
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (!mb.m_GameObject.m_InScene || mb.m_Destroyed) return;
            if (mb.m_Enabled) { if (mb.m_GameObject.activeInHierarchy) Activate(mb); }
            else Deactivate(mb);
        }

        // go's activeInHierarchy changed to nowActive: walk the part of its tree that follows it.
        internal static void HierarchyActiveChanged(GameObject go, bool nowActive)
        {
            if (!go.m_InScene) return;
            List<GameObject> tree = new List<GameObject>();
            CollectActiveTree(go, tree);
            foreach (GameObject g in tree)
                foreach (Component c in g.m_Components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb == null || mb.m_Destroyed) continue;
                    if (nowActive) { if (g.activeInHierarchy) Activate(mb); }
                    else
                    {
                        Deactivate(mb);
                        StopCoroutines(mb, co => true);
                    }
                }
        }

        static void CollectActiveTree(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (Transform t in go.m_Transform.m_Children)
                if (t.m_GameObject.m_Active) CollectActiveTree(t.m_GameObject, list);
        }

        static void CollectTree(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (Transform t in go.m_Transform.m_Children) CollectTree(t.m_GameObject, list);
        }

        // Moves a whole tree into the scene (waking what is active) or out of it to become a prefab asset.
        internal static void SetInScene(GameObject root, bool inScene)
        {
            List<GameObject> tree = new List<GameObject>();
            CollectTree(root, tree);
            s_AllCache = null;
            foreach (GameObject g in tree)
            {
                if (g.m_InScene == inScene) continue;
                g.m_InScene = inScene;
                if (inScene)
                {
                    objects.Add(g);
                    foreach (Component c in g.m_Components) if (c is MonoBehaviour) s_Behaviours.Add((MonoBehaviour)c);
                }
                else
                {
                    objects.Remove(g);
                    foreach (Component c in g.m_Components)
                        if (c is MonoBehaviour)
                        {
                            MonoBehaviour mb = (MonoBehaviour)c;
                            s_Behaviours.Remove(mb);
                            s_PendingStart.Remove(mb);
                            StopCoroutines(mb, co => true);
                        }
                }
            }
            if (inScene && root.activeInHierarchy) HierarchyActiveChanged(root, true);
        }

        // Called by Instantiate once the copy is complete.
        internal static void AddClone(GameObject root)
        {
            if (PrefabMode) return;
            SetInScene(root, true);
        }

        // ---- destroy ----

        internal static void QueueDestroy(Object obj, float t)
        {
            GameObject go = obj is Component ? ((Component)obj).m_GameObject : obj as GameObject;
            if (go != null && !go.m_InScene)
            {
                Debug.LogError("Destroying assets is not permitted to avoid data loss.");
                return;
            }
            s_Destroys.Add(new KeyValuePair<Object, double>(obj, Time.s_Time + t));
        }

        static void ProcessDestroys()
        {
            bool any = true;
            while (any)
            {
                any = false;
                List<KeyValuePair<Object, double>> list = s_Destroys;
                s_Destroys = new List<KeyValuePair<Object, double>>();
                foreach (KeyValuePair<Object, double> kv in list)
                {
                    if (kv.Value <= Time.s_Time + 1e-9)
                    {
                        DestroyNow(kv.Key);
                        any = true;
                    }
                    else s_Destroys.Add(kv);
                }
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed) return;
            GameObject go = obj as GameObject;
            if (go != null) { DestroyGameObject(go); return; }
            Component c = obj as Component;
            if (c == null) { obj.m_Destroyed = true; return; }
            // Destroying a Transform is ignored without a message here; Unity also refuses, but it
            // logs an error saying to destroy the GameObject instead.
            if (c is Transform) return;
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && c.m_GameObject.m_InScene) EndBehaviour(mb, true);
            c.m_GameObject.m_Components.Remove(c);
            c.m_Destroyed = true;
        }

        static void EndBehaviour(MonoBehaviour mb, bool disable)
        {
            if (disable) Deactivate(mb);
            StopCoroutines(mb, co => true);
            if (mb.m_Awoken)
            {
                MethodInfo m = MessagesOf(mb.GetType()).OnDestroy;
                if (m != null) Call(mb, m, null);
            }
        }

        static void DestroyGameObject(GameObject go)
        {
            List<GameObject> tree = new List<GameObject>();
            CollectTree(go, tree);
            if (go.m_InScene)
            {
                foreach (GameObject g in tree)
                    foreach (Component c in g.m_Components.ToArray())
                        if (c is MonoBehaviour && !c.m_Destroyed) Deactivate((MonoBehaviour)c);
                foreach (GameObject g in tree)
                    foreach (Component c in g.m_Components.ToArray())
                        if (c is MonoBehaviour && !c.m_Destroyed) EndBehaviour((MonoBehaviour)c, false);
            }
            Transform p = go.m_Transform.m_Parent;
            if (p != null) { p.m_Children.Remove(go.m_Transform); go.m_Transform.m_Parent = null; }
            s_AllCache = null;
            foreach (GameObject g in tree)
            {
                g.m_Destroyed = true;
                foreach (Component c in g.m_Components) c.m_Destroyed = true;
            }
        }

        static void Sweep()
        {
            objects.RemoveAll(g => g.m_Destroyed);
            s_Behaviours.RemoveAll(b => b.m_Destroyed);
            s_Coroutines.RemoveAll(c => c.m_Done);
            s_Invokes.RemoveAll(v => v.owner == null);
        }

        static void LoadLevelNow()
        {
            int level = s_PendingLevel;
            s_PendingLevel = -1;
            foreach (GameObject go in objects.ToArray())
                if (!go.m_Destroyed && go.m_Transform.m_Parent == null && !go.m_DontDestroy) DestroyNow(go);
            Sweep();
            Time.s_LevelLoad = Time.s_Time;
            if (SceneLoader != null) SceneLoader(level);
        }

        // ---- coroutines and Invoke ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (!owner.m_GameObject.activeInHierarchy || !owner.m_GameObject.m_InScene)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { m_Owner = owner, m_MethodName = methodName };
            co.m_Stack.Push(routine);
            s_Coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            foreach (Coroutine co in s_Coroutines)
                if (!co.m_Done && co.m_Owner == (object)owner && which(co)) co.m_Done = true;
        }

        // Runs the coroutine until its next yield and records what it waits for.
        static void Advance(Coroutine co)
        {
            while (!co.m_Done)
            {
                IEnumerator top = co.m_Stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Report(e); Finish(co); return; }
                if (co.m_Done) return;
                if (!moved)
                {
                    co.m_Stack.Pop();
                    if (co.m_Stack.Count == 0) { Finish(co); return; }
                    continue;
                }
                object y = top.Current;
                co.m_YieldFrame = Time.s_FrameCount;
                if (y is WaitForSeconds)
                {
                    co.m_Wait = Coroutine.Wait.Seconds;
                    co.m_Until = Time.s_Time + ((WaitForSeconds)y).m_Seconds;
                }
                else if (y is WaitForFixedUpdate) co.m_Wait = Coroutine.Wait.FixedUpdate;
                else if (y is WaitForEndOfFrame) co.m_Wait = Coroutine.Wait.EndOfFrame;
                else if (y is Coroutine)
                {
                    Coroutine inner = (Coroutine)y;
                    if (inner.m_Done) continue;
                    co.m_Wait = Coroutine.Wait.Inner;
                    co.m_Inner = inner;
                }
                else if (y is IEnumerator) { co.m_Stack.Push((IEnumerator)y); continue; }
                else co.m_Wait = Coroutine.Wait.NextFrame;
                return;
            }
        }

        static void Finish(Coroutine co)
        {
            co.m_Done = true;
            foreach (Coroutine waiter in s_Coroutines.ToArray())
                if (!waiter.m_Done && waiter.m_Wait == Coroutine.Wait.Inner && waiter.m_Inner == co)
                {
                    waiter.m_Inner = null;
                    Advance(waiter);
                }
        }

        // NextFrame also resumes WaitForSeconds that are due; neither resumes in the frame it yielded.
        static void ResumeCoroutines(Coroutine.Wait kind)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done) continue;
                if (kind == Coroutine.Wait.NextFrame)
                {
                    if (co.m_YieldFrame >= Time.s_FrameCount) continue;
                    if (co.m_Wait == Coroutine.Wait.Seconds) { if (Time.s_Time + 1e-9 < co.m_Until) continue; }
                    else if (co.m_Wait != Coroutine.Wait.NextFrame) continue;
                }
                else if (co.m_Wait != kind) continue;
                Advance(co);
            }
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time)
        {
            s_Invokes.Add(new Invocation { owner = owner, method = method, due = Time.s_Time + time });
        }

        static void RunInvokes()
        {
            foreach (Invocation v in s_Invokes.ToArray())
            {
                if (v.owner == null) continue;
                if (v.due > Time.s_Time + 1e-9) continue;
                MonoBehaviour owner = v.owner;
                v.owner = null;
                // Neither the owner's destroyed state nor its active state is checked, so an
                // Invoke still fires after its owner is destroyed; Unity drops the pending invokes
                // of a destroyed behaviour.
                CallMessage(owner, v.method, null);
            }
            s_Invokes.RemoveAll(v => v.owner == null);
        }
    }
}
