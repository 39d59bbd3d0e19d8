// Stand-in for the Unity engine's coroutines (UnityEngine): Coroutine, the yield instructions the
// game uses (WaitForSeconds, WaitForSecondsRealtime, WaitUntil, nested routines, AsyncOperation),
// and the scheduler that resumes them once per frame after Update.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForSecondsRealtime : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSecondsRealtime(float time) { seconds = time; }
    }

    public sealed class WaitUntil : YieldInstruction
    {
        internal readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal string methodName;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal Func<bool> ready;
        internal int lastFrame = -1;
        internal bool done;
    }

    static class Coroutines
    {
        static readonly List<Coroutine> running = new List<Coroutine>();

        internal static void Clear() => running.Clear();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner, root = routine, methodName = methodName };
            c.stack.Push(routine);
            running.Add(c);
            Advance(c);
            return c;
        }

        internal static bool IsRunning(MonoBehaviour owner, string methodName) =>
            running.Any(c => c.owner == (object)owner && c.methodName == methodName && !c.done);

        internal static void Stop(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (var c in running.Where(c => c.owner == (object)owner && which(c)).ToList())
            {
                c.done = true;
                running.Remove(c);
            }
        }

        internal static void Resume()
        {
            foreach (var c in running.ToList())
            {
                if (c.done || c.lastFrame == Engine.FrameCount) continue;
                // Only a destroyed owner stops its coroutines in this stub. In Unity, deactivating
                // the owner's game object also stops them, but here they keep resuming each frame.
                if (c.owner.destroyed) { c.done = true; running.Remove(c); continue; }
                if (c.ready == null || c.ready()) Advance(c);
            }
        }

        static void Advance(Coroutine c)
        {
            c.lastFrame = Engine.FrameCount;
            while (!c.done)
            {
                IEnumerator top = c.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    moved = false;
                    c.stack.Clear();
                }
                if (c.done) return;
                if (!moved)
                {
                    if (c.stack.Count > 0) c.stack.Pop();
                    if (c.stack.Count == 0) { c.done = true; running.Remove(c); return; }
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator nested) { c.stack.Push(nested); continue; }
                c.ready = WaitFor(current);
                return;
            }
        }

        static Func<bool> WaitFor(object instruction)
        {
            switch (instruction)
            {
                case WaitForSeconds w: { float until = Time.time + w.seconds; return () => Time.time >= until - 1e-4f; }
                case WaitForSecondsRealtime w: { float until = Time.unscaledTime + w.seconds; return () => Time.unscaledTime >= until - 1e-4f; }
                case WaitUntil w: return w.predicate;
                case Coroutine other: return () => other.done;
                case AsyncOperation op: return () => op.isDone;
                default: return null;
            }
        }
    }
}
