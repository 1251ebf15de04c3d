// Stand-in for the Unity engine: coroutines and the things they wait on
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
        // True while a coroutine that yielded this must keep waiting.
        internal virtual bool Waiting { get { return false; } }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        readonly MonoBehaviour owner;
        internal readonly IEnumerator root;
        internal readonly string methodName;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done, atEndOfFrame;
        int yieldFrame;
        float resumeAt = float.MinValue;
        YieldInstruction waitOn;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            root = routine;
            methodName = Engine.IteratorMethodName(routine);
            stack.Push(routine);
        }

        internal override bool Waiting { get { return !done; } }

        internal void Stop() { done = true; owner.routines.Remove(this); }

        internal bool Ready(bool endOfFrame)
        {
            if (done || endOfFrame != atEndOfFrame) return false;
            if (endOfFrame) return true;
            return Time.frameCount > yieldFrame && Time.time >= resumeAt && (waitOn == null || !waitOn.Waiting);
        }

        // Runs the routine up to its next yield; a yielded IEnumerator runs nested, in place.
        internal void Step()
        {
            waitOn = null; atEndOfFrame = false; resumeAt = float.MinValue;
            while (!done)
            {
                if (!owner || !owner.gameObject.activeInHierarchy) { Stop(); return; }
                IEnumerator top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Stop(); return; }
                if (!more)
                {
                    stack.Pop();
                    if (stack.Count == 0) Stop();
                    continue;
                }
                object y = top.Current;
                yieldFrame = Time.frameCount;
                if (y is WaitForSeconds w) resumeAt = Time.time + w.seconds;
                else if (y is WaitForEndOfFrame) atEndOfFrame = true;
                else if (y is YieldInstruction yi) waitOn = yi;
                else if (y is IEnumerator nested) { stack.Push(nested); continue; }
                return;
            }
        }
    }
}
