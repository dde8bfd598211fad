// The engine stand-in's player loop (Unity's host part): the scene objects, Awake/OnEnable/Start,
// one frame of FixedUpdate, Update, coroutines, LateUpdate and rendering, then destroys and scene
// loads at the frame's end. An exception inside a message is printed as Unity's console would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static List<MonoBehaviour> sceneAdded;

        /// <summary>The host's Inspector-data fill, run on the scripts of a new scene before their Awake.</summary>
        public static Action<List<MonoBehaviour>> FillFields;

        /// <summary>Run after LateUpdate: the frame's render (cameras' OnPreRender/OnPostRender).</summary>
        public static Action Render;

        /// <summary>Every exception a message threw, in order (the console keeps printing them).</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();

        public static void Reset()
        {
            foreach (GameObject g in objects) g.destroyed = true;
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            toDestroy.Clear();
            Exceptions.Clear();
            sceneAdded = null;
            Time.Reset();
            Input.Reset();
            SceneManagement.SceneManager.Reset();
            PlayerPrefs.Reload();
        }

        internal static void Register(GameObject g) { objects.Add(g); }

        public static IEnumerable<GameObject> Live() { return objects.Where(g => !g.destroyed); }

        /// <summary>Builds a scene: objects made inside get their fields filled, then Awake and OnEnable.</summary>
        public static void BuildScene(Action builder)
        {
            List<MonoBehaviour> outer = sceneAdded;
            sceneAdded = new List<MonoBehaviour>();
            List<MonoBehaviour> added = sceneAdded;
            try { builder(); }
            finally { sceneAdded = outer; }
            FillFields?.Invoke(added);
            foreach (MonoBehaviour b in added)
                if (!b.destroyed && b.gameObject.activeInHierarchy) Wake(b);
        }

        internal static void Added(Component c)
        {
            if (!(c is MonoBehaviour b)) return;
            behaviours.Add(b);
            if (sceneAdded != null) sceneAdded.Add(b);
            else if (b.gameObject.activeInHierarchy) Wake(b);
        }

        static void Wake(MonoBehaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake", null);
            }
            if (b.enabled && b.gameObject.activeInHierarchy) Call(b, "OnEnable", null);
        }

        internal static void ActiveChanged(GameObject g, bool nowActive)
        {
            if (sceneAdded != null && g.GetComponentsInChildren<MonoBehaviour>(true).Any(b => sceneAdded.Contains(b))) return;
            foreach (GameObject child in g.Tree().Where(c => c == g || c.activeSelf).ToList())
                foreach (MonoBehaviour b in child.GetComponents<MonoBehaviour>())
                {
                    if (nowActive) Wake(b);
                    else
                    {
                        if (b.enabled) Call(b, "OnDisable", null);
                        StopCoroutines(b);
                    }
                }
        }

        internal static void EnabledChanged(MonoBehaviour b, bool value)
        {
            if (value) Wake(b);
            else Call(b, "OnDisable", null);
        }

        internal static void DestroyLater(Object o) { if (!ReferenceEquals(o, null)) toDestroy.Add(o); }

        /// <summary>Calls a script's method by name, private ones too; false when it has none.</summary>
        public static bool Call(MonoBehaviour b, string name, object arg)
        {
            MethodInfo m = Method(b.GetType(), name);
            if (m == null) return false;
            object[] args = m.GetParameters().Length == 0 ? null : new[] { arg };
            try
            {
                object result = m.Invoke(b, args);
                if (result is IEnumerator routine) StartCoroutine(b, routine);
            }
            catch (TargetInvocationException e) { Report(e.InnerException); }
            return true;
        }

        static MethodInfo Method(Type t, string name)
        {
            if (methods.TryGetValue((t, name), out MethodInfo m)) return m;
            for (Type s = t; s != null && m == null; s = s.BaseType)
                m = s.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(x => x.Name == name && x.GetParameters().Length <= 1)
                    .OrderBy(x => x.GetParameters().Length).FirstOrDefault();
            methods[(t, name)] = m;
            return m;
        }

        static void Report(Exception e)
        {
            Exceptions.Add(e);
            string at = (e.StackTrace ?? "").Split('\n').FirstOrDefault()?.Trim();
            Console.WriteLine(e.GetType().Name + ": " + e.Message + (string.IsNullOrEmpty(at) ? "" : "\n  " + at));
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = owner };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in coroutines.Where(c => c.owner == (object)owner)) co.done = true;
            coroutines.RemoveAll(c => c.done);
        }

        static void Step(Coroutine co)
        {
            while (co.stack.Count > 0)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Report(e); co.done = true; return; }
                if (!more) { co.stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.waitingOn = y is WaitForSeconds w ? (object)(Time.time + w.seconds) : y;
                co.frame = Time.frameCount;
                return;
            }
            co.done = true;
        }

        static bool Ready(Coroutine co)
        {
            switch (co.waitingOn)
            {
                case float until: return Time.time >= until - 1e-4f;
                case AsyncOperation op: return op.isDone;
                case Coroutine other: return other.done;
                default: return Time.frameCount > co.frame;
            }
        }

        /// <summary>Runs one frame of 1/30 s of game time.</summary>
        public static void Frame()
        {
            Time.Advance();
            Input.BeginFrame();
            foreach (MonoBehaviour b in Running().Where(b => !b.started).ToList())
            {
                b.started = true;
                Call(b, "Start", null);
            }
            // FixedUpdate runs exactly once per frame here, just before Update, while Unity runs
            // it zero or more times per frame to keep a fixed timestep.
            foreach (MonoBehaviour b in Running().ToList()) if (b.started && Running(b)) Call(b, "FixedUpdate", null);
            foreach (MonoBehaviour b in Running().ToList()) if (b.started && Running(b)) Call(b, "Update", null);
            foreach (Coroutine co in coroutines.ToList())
                if (!co.done && !co.owner.destroyed && co.owner.gameObject.activeInHierarchy && Ready(co)) Step(co);
            coroutines.RemoveAll(c => c.done || c.owner.destroyed);
            foreach (MonoBehaviour b in Running().ToList()) if (b.started && Running(b)) Call(b, "LateUpdate", null);
            Render?.Invoke();
            // Destroys queued during the frame take effect only after Render here, while Unity
            // completes them before rendering, so Render can still see objects destroyed this
            // frame.
            EndOfFrame();
        }

        static IEnumerable<MonoBehaviour> Running() { return behaviours.Where(Running); }

        static bool Running(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

        static void EndOfFrame()
        {
            foreach (Object o in toDestroy.ToList())
            {
                if (o.destroyed) continue;
                if (o is GameObject g)
                {
                    g.transform.parent?.children.Remove(g.transform);
                    foreach (GameObject d in g.Tree().ToList())
                    {
                        foreach (MonoBehaviour b in d.GetComponents<MonoBehaviour>())
                        {
                            if (b.enabled && d.activeInHierarchy) Call(b, "OnDisable", null);
                            // OnDestroy is called here even on scripts whose object was never
                            // active, which Unity skips.
                            Call(b, "OnDestroy", null);
                            b.destroyed = true;
                        }
                        foreach (Component c in d.components) c.destroyed = true;
                        d.destroyed = true;
                    }
                }
                else
                {
                    // Destroying a single script calls OnDisable but never OnDestroy here, while
                    // Unity calls OnDestroy on it as well.
                    if (o is MonoBehaviour b && b.enabled && b.gameObject.activeInHierarchy) Call(b, "OnDisable", null);
                    o.destroyed = true;
                }
            }
            toDestroy.Clear();
            objects.RemoveAll(g => g.destroyed);
            behaviours.RemoveAll(b => b.destroyed);
            SceneManagement.SceneManager.LoadQueued();
        }
    }
}
