// Stand-in for the engine's player loop: calls the script messages by reflection, frame after frame, with coroutines, Invoke and Destroy.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    /// <summary>
    /// The frame loop of the stand-in engine. The Player (or a test) calls <see cref="Step"/> once a frame:
    /// Start for new behaviours, Update, coroutines and Invoke, LateUpdate, end-of-frame coroutines, then the
    /// destroys that were asked for.
    /// </summary>
    public static class EngineLoop
    {
        public const float DefaultStep = 1f / 60f;
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly HashSet<MonoBehaviour> registered = new HashSet<MonoBehaviour>(ReferenceEqualityComparer.Instance);
        static readonly List<(Object target, float at)> pendingDestroys = new List<(Object, float)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static readonly List<Action> endOfFrame = new List<Action>();
        static readonly List<Behaviour> tickers = new List<Behaviour>();
        static readonly MainThreadContext context = new MainThreadContext();

        /// <summary>Actions run once a frame after LateUpdate (tweens and other package loops hook here).</summary>
        public static event Action AfterLateUpdate;
        /// <summary>Actions run once a frame before Update (package loops hook here).</summary>
        public static event Action BeforeUpdate;

        internal sealed class Invocation
        {
            public readonly string Method;
            public float At;
            public readonly float Repeat;
            public Invocation(string method, float at, float repeat) { Method = method; At = at; Repeat = repeat; }
        }

        internal static void Register(MonoBehaviour mb) { if (registered.Add(mb)) behaviours.Add(mb); }
        /// <summary>Engine components that move on by themselves (animators, audio and video players, directors) tick once a frame after Update.</summary>
        internal static void AddTicker(Behaviour b) { if (!tickers.Contains(b)) tickers.Add(b); }

        /// <summary>
        /// As the engine's synchronization context: continuations of the game's async methods run on the
        /// main thread, once a frame after Update and the coroutines.
        /// </summary>
        sealed class MainThreadContext : SynchronizationContext
        {
            readonly System.Collections.Concurrent.ConcurrentQueue<(SendOrPostCallback, object)> queue = new System.Collections.Concurrent.ConcurrentQueue<(SendOrPostCallback, object)>();
            public override void Post(SendOrPostCallback d, object state) => queue.Enqueue((d, state));
            public override void Send(SendOrPostCallback d, object state) => d(state);
            public override SynchronizationContext CreateCopy() => this;
            public void Clear() => queue.Clear();
            public void Run()
            {
                for (int n = queue.Count; n > 0 && queue.TryDequeue(out var item); n--)
                {
                    try { item.Item1(item.Item2); }
                    catch (Exception e) { Debug.LogException(e); }
                }
            }
        }
        internal static void UseMainThreadContext() { if (SynchronizationContext.Current != context) SynchronizationContext.SetSynchronizationContext(context); }

        internal static MethodInfo Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
            return methods[(type, name)] = m;
        }

        internal static object Call(MonoBehaviour mb, string name, object value)
        {
            MethodInfo m = Find(mb.GetType(), name);
            if (m == null) return null;
            try
            {
                return m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e, mb);
                return null;
            }
        }

        /// <summary>Calls a message on a behaviour if it declares it; true when it did.</summary>
        internal static bool CallMessage(MonoBehaviour mb, string name, object value)
        {
            if (Find(mb.GetType(), name) == null) return false;
            object result = Call(mb, name, value);
            if (result is System.Collections.IEnumerator routine && mb.gameObject.activeInHierarchy) mb.StartCoroutine(routine);
            return true;
        }

        internal static void ScheduleDestroy(Object target, float delay) => pendingDestroys.Add((target, Time.time + delay));

        /// <summary>Runs one frame of <paramref name="deltaTime"/> seconds (before time scale).</summary>
        public static void Step(float deltaTime = DefaultStep)
        {
            UseMainThreadContext();
            Time.Advance(deltaTime);
            Input.BeginFrame();
            BeforeUpdate?.Invoke();
            List<MonoBehaviour> live = Live();
            foreach (MonoBehaviour mb in live)
                if (!mb.started && mb.isActiveAndEnabled) { mb.started = true; CallMessage(mb, "Start", null); }
            foreach (MonoBehaviour mb in Live()) if (mb.isActiveAndEnabled && mb.started) Call(mb, "Update", null);
            foreach (MonoBehaviour mb in Live())
            {
                if (!mb.gameObject.activeInHierarchy) continue;
                foreach (Coroutine c in mb.coroutines.ToList()) if (!c.WaitsForEndOfFrame) c.Step();
                mb.coroutines.RemoveAll(c => c.Done);
                RunInvokes(mb);
            }
            context.Run();
            tickers.RemoveAll(b => b.destroyed);
            foreach (Behaviour b in tickers.ToList()) if (b.isActiveAndEnabled) b.Tick();
            foreach (MonoBehaviour mb in Live()) if (mb.isActiveAndEnabled && mb.started) Call(mb, "LateUpdate", null);
            AfterLateUpdate?.Invoke();
            foreach (MonoBehaviour mb in Live())
            {
                if (!mb.gameObject.activeInHierarchy) continue;
                foreach (Coroutine c in mb.coroutines.ToList()) if (c.WaitsForEndOfFrame) c.Step();
                mb.coroutines.RemoveAll(c => c.Done);
            }
            foreach (Action a in endOfFrame.ToList()) a();
            endOfFrame.Clear();
            RunDestroys();
            Input.EndFrame();
        }

        /// <summary>Runs frames for <paramref name="seconds"/> of game time.</summary>
        public static void Run(float seconds, float deltaTime = DefaultStep)
        {
            for (float t = 0; t < seconds - 1e-5f; t += deltaTime) Step(deltaTime);
        }

        static List<MonoBehaviour> Live()
        {
            behaviours.RemoveAll(mb => mb.destroyed && registered.Remove(mb));
            return behaviours.ToList();
        }

        static void RunInvokes(MonoBehaviour mb)
        {
            foreach (Invocation inv in mb.invokes.ToList())
            {
                if (Time.time + 1e-5f < inv.At || !mb.invokes.Contains(inv)) continue;
                if (inv.Repeat > 0) inv.At += inv.Repeat; else mb.invokes.Remove(inv);
                Call(mb, inv.Method, null);
            }
        }

        static void RunDestroys()
        {
            foreach (var pending in pendingDestroys.ToList())
            {
                if (Time.time + 1e-5f < pending.at) continue;
                pendingDestroys.Remove(pending);
                if (pending.target) pending.target.DestroyNow();
            }
        }

        /// <summary>Stand-in only: empties the scene and the loop, as a fresh start of the player.</summary>
        public static void Reset()
        {
            UseMainThreadContext();
            DG.Tweening.DOTween.KillAll();
            context.Clear();
            GameObject.ClearScene(false);
            behaviours.Clear();
            registered.Clear();
            tickers.Clear();
            pendingDestroys.Clear();
            endOfFrame.Clear();
            Time.Reset();
            Input.Reset();
        }
    }
}
