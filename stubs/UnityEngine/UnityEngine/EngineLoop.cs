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
        // The behaviours met each frame, each list in the order of registration: those not started yet, those with an
        // Update, those with a LateUpdate, and those holding coroutines or Invokes (kept in a set, put in order when met).
        static readonly HashSet<MonoBehaviour> registered = new HashSet<MonoBehaviour>(ReferenceEqualityComparer.Instance);
        static readonly List<MonoBehaviour> unstarted = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> updaters = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> lateUpdaters = new List<MonoBehaviour>();
        static readonly HashSet<MonoBehaviour> busy = new HashSet<MonoBehaviour>(ReferenceEqualityComparer.Instance);
        static long registrations;
        static readonly Dictionary<Type, Messages> messages = new Dictionary<Type, Messages>();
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

        /// <summary>The frame messages a behaviour type declares.</summary>
        sealed class Messages
        {
            public readonly bool start;
            public readonly MethodInfo update, lateUpdate;
            public Messages(Type type)
            {
                start = Find(type, "Start") != null;
                update = Find(type, "Update");
                lateUpdate = Find(type, "LateUpdate");
            }
        }

        static Messages MessagesOf(Type type)
        {
            if (!messages.TryGetValue(type, out Messages m)) messages[type] = m = new Messages(type);
            return m;
        }

        /// <summary>A behaviour was enabled on an active object since the last start phase: only then may one be due to start (those on inactive objects wait there).</summary>
        static bool startsDue;

        internal static void Register(MonoBehaviour mb)
        {
            startsDue = true;
            if (!registered.Add(mb)) return;
            mb.registration = ++registrations;
            Messages m = MessagesOf(mb.GetType());
            unstarted.Add(mb);
            if (m.update != null) updaters.Add(mb);
            if (m.lateUpdate != null) lateUpdaters.Add(mb);
            if (mb.coroutines.Count > 0 || mb.invokes.Count > 0) MarkBusy(mb);
        }
        /// <summary>A behaviour that got a coroutine or an Invoke is met in the frame's coroutine phases.</summary>
        internal static void MarkBusy(MonoBehaviour mb) { if (busy.Add(mb)) busyAdds++; }
        static int busyAdds;
        /// <summary>Engine components that move on by themselves (animators, audio and video players, directors) tick once a frame after Update.</summary>
        internal static void AddTicker(Behaviour b) { if (!tickers.Contains(b)) tickers.Add(b); }

        /// <summary>
        /// As the engine's synchronization context: continuations of the game's async methods run on the
        /// main thread, once a frame after Update and the coroutines. Stand-in only: the frame waits for the
        /// short timers the game awaits (Task.Delay) that are due, as the engine's longer frames do, and runs
        /// the continuations in the order their objects were made, not in the order the pool's threads posted them.
        /// </summary>
        sealed class MainThreadContext : SynchronizationContext
        {
            readonly System.Collections.Concurrent.ConcurrentQueue<(SendOrPostCallback, object)> queue = new System.Collections.Concurrent.ConcurrentQueue<(SendOrPostCallback, object)>();
            static readonly Dictionary<Type, Func<object, Object>> owners = new Dictionary<Type, Func<object, Object>>();
            long timerBaseline = -1;
            bool timersPending;
            public override void Post(SendOrPostCallback d, object state) => queue.Enqueue((d, state));
            public override void Send(SendOrPostCallback d, object state) => d(state);
            public override SynchronizationContext CreateCopy() => this;
            public void Clear()
            {
                queue.Clear();
                timerBaseline = Timer.ActiveCount;
                timersPending = false;
            }
            public void Run()
            {
                AwaitDueTimers();
                var items = new List<(SendOrPostCallback d, object state, int owner, int index)>();
                for (int n = queue.Count; n > 0 && queue.TryDequeue(out var item); n--) items.Add((item.Item1, item.Item2, Owner(item.Item1, item.Item2), items.Count));
                items.Sort((a, b) => a.owner != b.owner ? a.owner.CompareTo(b.owner) : a.index.CompareTo(b.index));
                foreach (var item in items)
                {
                    try { item.d(item.state); }
                    catch (Exception e) { Debug.LogException(e); }
                }
            }
            /// <summary>Notes at the end of a frame whether timers the game awaits are still running.</summary>
            public void EndFrame() => timersPending = timerBaseline >= 0 && Timer.ActiveCount > timerBaseline;

            void AwaitDueTimers()
            {
                if (timerBaseline < 0 || (!timersPending && Timer.ActiveCount <= timerBaseline)) return;
                var clock = System.Diagnostics.Stopwatch.StartNew();
                while (Timer.ActiveCount > timerBaseline)
                {
                    // A timer of the host's own, not one awaited by the game: it is left out from now on.
                    if (clock.ElapsedMilliseconds > 50) { timerBaseline = Timer.ActiveCount; break; }
                    Thread.Sleep(0);
                }
                // The timers that fired hand their continuations to the queue from the pool's threads.
                int count = -1;
                for (var still = System.Diagnostics.Stopwatch.StartNew(); count != queue.Count || ThreadPool.PendingWorkItemCount > 0 || still.Elapsed.TotalMilliseconds < 0.3;)
                {
                    if (count != queue.Count) { count = queue.Count; still.Restart(); }
                    if (clock.ElapsedMilliseconds > 100) break;
                    Thread.Yield();
                }
            }

            /// <summary>The object whose async method a continuation resumes (0 when none is found).</summary>
            static int Owner(SendOrPostCallback d, object state)
            {
                object target = (state as Delegate)?.Target ?? d.Target;
                if (target == null) return 0;
                Type type = target.GetType();
                if (!owners.TryGetValue(type, out Func<object, Object> owner))
                {
                    FieldInfo machine = type.GetField("StateMachine", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    FieldInfo self = machine?.FieldType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(f => f.Name == "<>4__this");
                    owner = self == null ? (Func<object, Object>)(_ => null) : box => self.GetValue(machine.GetValue(box)) as Object;
                    owners[type] = owner;
                }
                return owner(target)?.GetInstanceID() ?? 0;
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
            if (startsDue)
            {
                startsDue = false;
                foreach (MonoBehaviour mb in Snapshot(unstarted, startPhase))
                    if (!mb.started && mb.isActiveAndEnabled) { mb.started = true; if (MessagesOf(mb.GetType()).start) CallMessage(mb, "Start", null); }
                unstarted.RemoveAll(mb => mb.started);
            }
            foreach (MonoBehaviour mb in Snapshot(updaters, updatePhase)) if (mb.started && mb.isActiveAndEnabled) CallFrameMessage(mb, false);
            ForEachBusy(mb =>
            {
                if (!mb.gameObject.activeInHierarchy) return;
                foreach (Coroutine c in mb.coroutines.ToList()) if (!c.WaitsForEndOfFrame) c.Step();
                mb.coroutines.RemoveAll(c => c.Done);
                RunInvokes(mb);
            });
            context.Run();
            tickers.RemoveAll(b => b.destroyed);
            foreach (Behaviour b in tickers.ToList()) if (b.isActiveAndEnabled) b.Tick();
            foreach (MonoBehaviour mb in Snapshot(lateUpdaters, lateUpdatePhase)) if (mb.started && mb.isActiveAndEnabled) CallFrameMessage(mb, true);
            AfterLateUpdate?.Invoke();
            ForEachBusy(mb =>
            {
                if (!mb.gameObject.activeInHierarchy) return;
                foreach (Coroutine c in mb.coroutines.ToList()) if (c.WaitsForEndOfFrame) c.Step();
                mb.coroutines.RemoveAll(c => c.Done);
            });
            foreach (Action a in endOfFrame.ToList()) a();
            endOfFrame.Clear();
            RunDestroys();
            Input.EndFrame();
            context.EndFrame();
        }

        /// <summary>Runs frames for <paramref name="seconds"/> of game time.</summary>
        public static void Run(float seconds, float deltaTime = DefaultStep)
        {
            for (float t = 0; t < seconds - 1e-5f; t += deltaTime) Step(deltaTime);
        }

        /// <summary>The phases' own lists, refilled each frame: a new array of every behaviour a phase and a frame would load the garbage collector.</summary>
        static readonly List<MonoBehaviour> startPhase = new List<MonoBehaviour>(), updatePhase = new List<MonoBehaviour>(), lateUpdatePhase = new List<MonoBehaviour>();

        /// <summary>The live behaviours of a list as the phase begins (those destroyed leave it), copied into the phase's list.</summary>
        static List<MonoBehaviour> Snapshot(List<MonoBehaviour> list, List<MonoBehaviour> phase)
        {
            list.RemoveAll(mb => mb.destroyed && Forget(mb));
            phase.Clear();
            phase.AddRange(list);
            return phase;
        }

        static bool Forget(MonoBehaviour mb) { registered.Remove(mb); busy.Remove(mb); return true; }

        /// <summary>
        /// Visits, in the order of registration, the live behaviours registered as the phase begins that hold coroutines
        /// or Invokes; one that gets its first coroutine during the phase is met too if its turn has not passed.
        /// </summary>
        static void ForEachBusy(Action<MonoBehaviour> visit)
        {
            long last = registrations;
            busy.RemoveWhere(mb => mb.destroyed || (mb.coroutines.Count == 0 && mb.invokes.Count == 0));
            List<MonoBehaviour> list = BusyBetween(0, last);
            for (int i = 0; i < list.Count; i++)
            {
                int adds = busyAdds;
                visit(list[i]);
                if (busyAdds == adds) continue;
                long current = list[i].registration;
                list.RemoveRange(i + 1, list.Count - i - 1);
                list.AddRange(BusyBetween(current, last));
            }
        }

        static List<MonoBehaviour> BusyBetween(long after, long last)
        {
            List<MonoBehaviour> list = busy.Where(mb => mb.registration > after && mb.registration <= last && registered.Contains(mb)).ToList();
            list.Sort((a, b) => a.registration.CompareTo(b.registration));
            return list;
        }

        /// <summary>Update or LateUpdate through a delegate made once a behaviour (a message of another form goes through <see cref="Call"/>).</summary>
        static void CallFrameMessage(MonoBehaviour mb, bool late)
        {
            Action call = late ? mb.lateUpdateCall : mb.updateCall;
            if (call == null)
            {
                Messages m = MessagesOf(mb.GetType());
                MethodInfo method = late ? m.lateUpdate : m.update;
                if (method.GetParameters().Length != 0 || method.ReturnType != typeof(void)) { Call(mb, method.Name, null); return; }
                call = (Action)method.CreateDelegate(typeof(Action), mb);
                if (late) mb.lateUpdateCall = call; else mb.updateCall = call;
            }
            try { call(); }
            catch (Exception e) { Debug.LogException(e, mb); }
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
            registered.Clear();
            unstarted.Clear();
            updaters.Clear();
            lateUpdaters.Clear();
            busy.Clear();
            tickers.Clear();
            pendingDestroys.Clear();
            endOfFrame.Clear();
            Time.Reset();
            Input.Reset();
            Random.InitState(0);
        }
    }
}
