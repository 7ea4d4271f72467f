// Stand-in for the Unity engine: the player loop (messages, coroutines, destroys), Time, and EngineHost,
// the stand-in's own host-side driver (Unity has no such class).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    // The stand-in's own: what the host (program or test) calls to run the engine.
    public static class EngineHost
    {
        // Exceptions thrown by game messages; like Unity, the engine logs them and goes on.
        public static readonly List<Exception> Errors = new List<Exception>();

        public static void Reset()
        {
            Engine.Reset();
            SceneManager.Reset();
            Time.Reset();
            Input.Reset();
            Physics.Reset();
            PlayerPrefs.UseStore(null);
            Errors.Clear();
        }
        public static void RegisterScene(int buildIndex, Action build) => SceneManager.builders[buildIndex] = build;
        public static void Frame() => Engine.Frame();
        public static void Frames(int n) { for (int i = 0; i < n; i++) Engine.Frame(); }
        public static void UsePrefsFile(string path) => PlayerPrefs.UseStore(path);
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
        public static float timeScale { get; set; } = 1;
        internal static void Reset() { time = 0; deltaTime = 0; frameCount = 0; timeScale = 1; }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal float until;
        internal int lastFrame;
        internal bool done;

        // Runs until the next yield that has to wait; nested enumerators run to their end first.
        internal void Step()
        {
            lastFrame = Time.frameCount;
            while (!done)
            {
                if (wait is Coroutine c && !c.done) return;
                if (wait is WaitForSeconds && Time.time + 1e-4f < until) return;
                if (wait is WWW www) www.Wait(); // the stand-in's own: see WWW.Wait
                if (wait != null && !(wait is Coroutine) && !(wait is WaitForSeconds) && !Engine.IsDone(wait)) return;
                wait = null;
                IEnumerator top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Engine.Log(e); done = true; return; }
                if (!more)
                {
                    stack.Pop();
                    done = stack.Count == 0;
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                wait = y;
                if (y is WaitForSeconds w) until = Time.time + w.seconds;
                return;
            }
        }
    }

    internal static class Engine
    {
        static List<GameObject> objects = new List<GameObject>();
        static List<Object> pendingDestroy = new List<Object>();
        static List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();
        internal static bool deferAwake;

        internal static void Reset()
        {
            foreach (GameObject g in objects) { g.destroyed = true; foreach (Component c in g.comps) c.destroyed = true; }
            objects = new List<GameObject>();
            pendingDestroy = new List<Object>();
            coroutines = new List<Coroutine>();
            deferAwake = false;
            Camera.current = null;
        }

        internal static void Register(GameObject g) => objects.Add(g);
        internal static GameObject[] Objects() => objects.ToArray();

        internal static void Log(Exception e)
        {
            EngineHost.Errors.Add(e);
            Console.Error.WriteLine(e);
        }

        // ---- messages by name (private methods included), cached per type ----
        static MethodInfo Method(Type t, string name, bool withArg)
        {
            if (methods.TryGetValue((t, name, withArg), out MethodInfo m)) return m;
            for (Type b = t; m == null && b != null && b != typeof(MonoBehaviour); b = b.BaseType)
                foreach (MethodInfo mi in b.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == name && (mi.GetParameters().Length == 1 && withArg || mi.GetParameters().Length == 0)) { m = mi; if (mi.GetParameters().Length == 1 == withArg) break; }
            return methods[(t, name, withArg)] = m;
        }
        internal static void Send(Component c, string name, object arg, bool withArg = true)
        {
            if (!(c is MonoBehaviour)) return;
            MethodInfo m = Method(c.GetType(), name, withArg);
            if (m == null) return;
            try
            {
                object r = m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 1 ? new[] { arg } : null, null);
                if (r is IEnumerator e && c is MonoBehaviour mb) StartCoroutine(mb, e);
            }
            catch (Exception e) { Log(e); }
        }

        internal static void Awake(Component c)
        {
            if (c.awoken) return;
            c.awoken = true;
            Send(c, "Awake", null, false);
        }
        /// <summary>
        /// Only Awake is sent here; Unity also sends OnEnable to each enabled script as its object
        /// wakes.
        /// </summary>
        internal static void AwakeTree(GameObject g)
        {
            if (deferAwake) return;
            foreach (Component c in g.comps.ToArray())
            {
                if (!g.activeInHierarchy) return;
                if (!c.destroyed) Awake(c);
            }
            foreach (Transform ch in g.transform.children.ToArray())
                if (ch.go.activeInHierarchy) AwakeTree(ch.go);
        }

        static bool Runs(Component c) => !c.destroyed && c.go.activeInHierarchy && (!(c is Behaviour b) || b.enabled);

        static void RunStarts()
        {
            foreach (GameObject g in Objects())
                foreach (Component c in g.comps.ToArray())
                    if (!c.started && c.awoken && Runs(c)) { c.started = true; Send(c, "Start", null, false); }
        }
        static void Call(string message)
        {
            RunStarts();
            foreach (GameObject g in Objects())
                foreach (Component c in g.comps.ToArray())
                    if (c.started && Runs(c)) Send(c, message, null, false);
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = owner };
            co.stack.Push(routine);
            coroutines.Add(co);
            co.Step();
            return co;
        }
        internal static bool IsDone(object o)
        {
            if (o is AsyncOperation a) return a.isDone;
            if (o is WWW w) return w.isDone;
            PropertyInfo p = o.GetType().GetProperty("isDone");
            return p == null || (bool)p.GetValue(o);
        }
        // A coroutine that waits on another one goes on in the frame that one ends.
        static void RunCoroutines()
        {
            for (bool again = true; again;)
            {
                again = false;
                foreach (Coroutine co in coroutines.ToArray())
                {
                    if (co.done || co.owner.destroyed || !co.owner.go.activeInHierarchy) { co.done = true; coroutines.Remove(co); continue; }
                    if (co.lastFrame < Time.frameCount || co.wait is Coroutine w && w.done) co.Step();
                    if (co.done) { coroutines.Remove(co); again = true; }
                }
            }
        }

        // ---- destroy ----
        internal static void Destroy(Object o)
        {
            if (o && !pendingDestroy.Contains(o)) pendingDestroy.Add(o);
        }
        internal static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject g)
            {
                foreach (Transform ch in g.transform.children.ToArray()) DestroyNow(ch.go);
                foreach (Component c in g.comps.ToArray())
                    if (!(c is Transform)) DestroyNow(c);
                g.transform.parentT?.children.Remove(g.transform);
                g.transform.destroyed = g.destroyed = true;
                objects.Remove(g);
            }
            else if (o is Transform) Console.Error.WriteLine("Can't destroy Transform component");
            else if (o is Component c)
            {
                // Only OnDestroy is sent; Unity first sends OnDisable to a script that is enabled
                // on an active object.
                if (c.awoken) Send(c, "OnDestroy", null, false);
                c.destroyed = true;
                c.go.comps.Remove(c);
            }
            else o.destroyed = true;
        }
        static void FlushDestroys()
        {
            while (pendingDestroy.Count > 0)
            {
                Object[] list = pendingDestroy.ToArray();
                pendingDestroy.Clear();
                foreach (Object o in list) DestroyNow(o);
            }
        }

        internal static void LoadScene(Action build)
        {
            foreach (GameObject g in Objects())
                if (g.transform.parentT is null) DestroyNow(g);
            pendingDestroy.Clear();
            int first = objects.Count;
            deferAwake = true;
            try { build(); }
            catch (Exception e) { Log(e); }
            finally { deferAwake = false; }
            foreach (GameObject g in objects.GetRange(first, objects.Count - first).ToArray())
                if (g.transform.parentT is null && g.activeInHierarchy) AwakeTree(g);
        }

        internal static void Frame()
        {
            Time.frameCount++;
            // Each frame advances time by a fixed 0.02 seconds scaled by timeScale and runs
            // FixedUpdate at most once, so four frames at timeScale 0.5 add 0.04 seconds; Unity
            // measures real frame time and may run zero or several fixed steps in one frame.
            Time.deltaTime = 0.02f * Time.timeScale;
            Time.time += Time.deltaTime;
            SceneManager.Step();
            if (Time.timeScale > 0) Call("FixedUpdate"); // as in Unity, no fixed step while time stands still
            Physics.CheckTriggers();
            Call("Update");
            UnityEngine.AI.NavMeshAgent.StepAll(Objects());
            RunCoroutines();
            Call("LateUpdate");
            FlushDestroys();
            Input.EndFrame();
        }
    }
}
