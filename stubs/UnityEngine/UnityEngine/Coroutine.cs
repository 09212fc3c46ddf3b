// Stand-in for the engine's coroutines and yield instructions, stepped once a frame by the stand-in loop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        readonly MonoBehaviour owner;
        object waitingFor;
        internal IEnumerator Root { get; }
        internal string MethodName { get; }
        internal bool Done { get; private set; }
        internal bool WaitsForEndOfFrame => waitingFor is WaitForEndOfFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            Root = routine;
            MethodName = routine.GetType().Name.Split('>')[0].TrimStart('<');
            stack.Push(routine);
        }

        internal void Stop() { Done = true; stack.Clear(); }

        bool Waiting()
        {
            switch (waitingFor)
            {
                case null: return false;
                case WaitForSeconds w: return Time.time + 1e-5f < w.until;
                case WaitForSecondsRealtime r: return r.keepWaiting;
                case Coroutine c: return !c.Done;
                case CustomYieldInstruction y: return y.keepWaiting;
                case AsyncOperation op: return !op.isDone;
                default: return false;
            }
        }

        internal void Step()
        {
            if (Done) return;
            if (Waiting()) return;
            waitingFor = null;
            while (stack.Count > 0)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e, owner);
                    Stop();
                    return;
                }
                if (Done) return; // the routine stopped itself
                if (!more) { stack.Pop(); continue; }
                object current = top.Current;
                if (current is IEnumerator nested) { stack.Push(nested); continue; }
                if (current is WaitForSeconds w) w.until = Time.time + w.seconds;
                waitingFor = current;
                if (current is Coroutine || current is CustomYieldInstruction || current is AsyncOperation)
                    if (!Waiting()) { waitingFor = null; continue; }
                return;
            }
            Done = true;
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        internal float until;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    /// <summary>
    /// Coroutine.Waiting has no case for this type, so a routine yielding it resumes at its next
    /// step with no physics step in between; Unity waits until after the next FixedUpdate.
    /// </summary>
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }
    public sealed class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly float until;
        public float waitTime { get; set; }
        public WaitForSecondsRealtime(float time) { waitTime = time; until = Time.realtimeSinceStartup + time; }
        public override bool keepWaiting => Time.realtimeSinceStartup + 1e-5f < until;
    }
    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting => !predicate();
    }
    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting => predicate();
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        /// <summary>
        /// Progress jumps from 0 to 1 in this stub; Unity reports fractional progress while
        /// loading.
        /// </summary>
        public float progress => isDone ? 1f : 0f;
        /// <summary>
        /// Complete never reads this flag in this stub, so finishing is not held back; in Unity a
        /// scene load set to false stops at 0.9 and is not done until the flag turns true.
        /// </summary>
        public bool allowSceneActivation { get; set; } = true;
        public int priority { get; set; }
        public event Action<AsyncOperation> completed;
        internal void Complete() { isDone = true; completed?.Invoke(this); }
    }
}
