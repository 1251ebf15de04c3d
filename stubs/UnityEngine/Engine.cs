// Stand-in for the Unity engine: the player loop; EngineLoop.RunFrame() runs one frame for the host program and tests
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        // One frame: Start for new scripts, Update, due Invokes, coroutines, LateUpdate,
        // end-of-frame coroutines, then the Destroy calls that fell due.
        public static void RunFrame(float deltaTime = 1f / 30f)
        {
            // Time moves by this fixed step each frame, not by measured time as in Unity.
            Time.Advance(deltaTime);
            Application.FrameStart();
            Engine.RunStarts();
            // No FixedUpdate or physics step runs in this loop, unlike Unity's player loop.
            Engine.ForEach(mb => { if (mb.started && mb.isActiveAndEnabled) Engine.Call(mb, "Update"); });
            Engine.ForEach(Engine.RunInvokes);
            Engine.ForEach(mb => Engine.StepRoutines(mb, false));
            Engine.ForEach(mb => { if (mb.started && mb.isActiveAndEnabled) Engine.Call(mb, "LateUpdate"); });
            Engine.ForEach(mb => Engine.StepRoutines(mb, true));
            Engine.FlushDestroys();
        }
    }

    internal static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        // Lifecycle and message methods are found by name, private ones of base classes included, cached per type.
        internal static MethodInfo FindMethod(Type type, string name, int args)
        {
            var key = (type, name, args);
            if (methods.TryGetValue(key, out MethodInfo m)) return m;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = Array.Find(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly),
                    x => x.Name == name && x.GetParameters().Length == args);
            return methods[key] = m;
        }

        internal static object Call(MonoBehaviour mb, string name, params object[] args)
        {
            MethodInfo m = FindMethod(mb.GetType(), name, args.Length);
            if (m == null) return null;
            try { return m.Invoke(mb, args.Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
        }

        internal static void ForEach(Action<MonoBehaviour> step)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray()) if (!mb.destroyed) step(mb);
        }

        internal static void RunStarts()
        {
            for (bool any = true; any;)
            {
                any = false;
                foreach (MonoBehaviour mb in behaviours.ToArray())
                {
                    if (mb.started || mb.destroyed || !mb.awoken || !mb.isActiveAndEnabled) continue;
                    mb.started = any = true;
                    if (Call(mb, "Start") is IEnumerator r) mb.StartCoroutine(r);
                }
            }
        }

        internal static void RunInvokes(MonoBehaviour mb)
        {
            foreach (MonoBehaviour.Invocation i in mb.invokes.ToArray())
            {
                if (i.at > Time.time || !mb.invokes.Contains(i)) continue;
                if (i.rate > 0f) i.at += i.rate; else mb.invokes.Remove(i);
                Call(mb, i.method);
            }
        }

        internal static void StepRoutines(MonoBehaviour mb, bool endOfFrame)
        {
            foreach (Coroutine c in mb.routines.ToArray()) if (c.Ready(endOfFrame)) c.Step();
        }

        internal static void FlushDestroys()
        {
            var due = pendingDestroys.FindAll(d => d.Value <= Time.time);
            pendingDestroys.RemoveAll(d => d.Value <= Time.time);
            foreach (var d in due) DestroyNow(d.Key);
        }

        internal static void Added(MonoBehaviour mb)
        {
            if (mb.go.asset) return;
            behaviours.Add(mb);
            if (!mb.go.activeInHierarchy) return;
            Awake(mb);
            if (mb.isEnabled && !mb.destroyed && mb.go.activeInHierarchy) Enable(mb);
        }

        static void Awake(MonoBehaviour mb) { mb.awoken = true; Call(mb, "Awake"); }
        static void Enable(MonoBehaviour mb) { mb.enabledCalled = true; Call(mb, "OnEnable"); }
        static void Disable(MonoBehaviour mb) { mb.enabledCalled = false; Call(mb, "OnDisable"); }

        internal static void EnabledChanged(MonoBehaviour mb, bool value)
        {
            if (mb.destroyed || !mb.go.activeInHierarchy || !mb.awoken) return;
            if (value && !mb.enabledCalled) Enable(mb);
            else if (!value && mb.enabledCalled) Disable(mb);
        }

        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            if (nowActive != go.activeInHierarchy || go.destroyed) return;
            foreach (Component c in go.components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
                if (nowActive)
                {
                    if (!go.activeInHierarchy) return;
                    if (!mb.awoken) Awake(mb);
                    if (mb.isEnabled && !mb.enabledCalled && !mb.destroyed && go.activeInHierarchy) Enable(mb);
                }
                else
                {
                    if (mb.enabledCalled) Disable(mb);
                    foreach (Coroutine r in mb.routines.ToArray()) r.Stop();
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
                if (child.go.active) ActiveChanged(child.go, nowActive);
        }

        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.go);
                foreach (Component c in go.components.ToArray()) if (!(c is Transform)) DestroyNow(c);
                go.transform.parentT?.children.Remove(go.transform);
                go.transform.parentT = null;
                go.transform.destroyed = true;
                objects.Remove(go);
            }
            else if (obj is MonoBehaviour mb)
            {
                if (mb.enabledCalled) Disable(mb);
                if (mb.awoken) Call(mb, "OnDestroy");
                mb.routines.Clear();
                mb.invokes.Clear();
                behaviours.Remove(mb);
            }
            else if (obj is Transform) return;
            if (obj is Component comp && !(obj is Transform)) comp.go.components.Remove(comp);
            obj.destroyed = true;
        }

        internal static List<Object> FindAll(Type type)
        {
            var found = new List<Object>();
            foreach (GameObject g in objects.ToArray())
            {
                if (g.destroyed || !g.activeInHierarchy) continue;
                if (type.IsInstanceOfType(g)) found.Add(g);
                foreach (Component c in g.components) if (!c.destroyed && type.IsInstanceOfType(c)) found.Add(c);
            }
            return found;
        }

        // The name of the method that made a compiler-built iterator ("<Load>d__3" -> "Load").
        internal static string IteratorMethodName(IEnumerator routine)
        {
            string n = routine?.GetType().Name ?? "";
            int a = n.IndexOf('<'), b = n.IndexOf('>');
            return a == 0 && b > 1 ? n.Substring(1, b - 1) : null;
        }
    }
}
