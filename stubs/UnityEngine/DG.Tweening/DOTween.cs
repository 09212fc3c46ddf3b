// Stand-in for DOTween's manager and its tween settings and controls: tweens advance once a frame after LateUpdate, by the scaled or the unscaled frame time.
using System.Collections.Generic;
using System.Linq;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static DOTween() => EngineLoop.AfterLateUpdate += Update;

        internal static void Add(Tween t) => tweens.Add(t);
        internal static void Remove(Tween t) => tweens.Remove(t);
        static void Update()
        {
            foreach (Tween t in tweens.ToArray())
            {
                // As DOTween's safe mode: an exception in a tween or its callbacks is logged and the other tweens go on.
                try { t.Update(t.independentUpdate ? Time.unscaledDeltaTime : Time.deltaTime); }
                catch (System.Exception e) { Debug.LogException(e); }
            }
        }

        /// <summary>A tween that calls the setter with values from <paramref name="startValue"/> to <paramref name="endValue"/>.</summary>
        public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration)
            => new ValueTweener<float>(setter, startValue, endValue, duration, Mathf.LerpUnclamped, (a, b) => Mathf.Abs(b - a));

        /// <summary>Kills the tweens whose target or id is <paramref name="targetOrId"/>; returns how many.</summary>
        public static int Kill(object targetOrId, bool complete = false)
            => KillWhere(t => Equals(t.target, targetOrId) || Equals(t.id, targetOrId), complete);
        public static int KillAll(bool complete = false) => KillWhere(t => true, complete);
        internal static int KillWhere(System.Func<Tween, bool> match, bool complete)
        {
            Tween[] found = tweens.Where(match).ToArray();
            foreach (Tween t in found) t.Kill(complete);
            return found.Length;
        }
        internal static int CompleteWhere(System.Func<Tween, bool> match)
        {
            Tween[] found = tweens.Where(match).ToArray();
            foreach (Tween t in found) t.CompleteNow();
            return found.Length;
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween { t.loops = loops == 0 ? 1 : loops; t.loopType = loopType; return t; }
        /// <summary>Independent of time scale when <paramref name="isIndependentUpdate"/>.</summary>
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.independentUpdate = isIndependentUpdate; return t; }
        public static T SetTarget<T>(this T t, object target) where T : Tween { t.target = target; return t; }
        /// <summary>The duration becomes a speed (units a second).</summary>
        public static T SetSpeedBased<T>(this T t, bool isSpeedBased = true) where T : Tween { t.speedBased = isSpeedBased; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }
    }

    public static class TweenExtensions
    {
        public static void Kill(this Tween t, bool complete = false) => t.Kill(complete);
        public static void Complete(this Tween t) => t.CompleteNow();
        public static void Pause(this Tween t) => t.playing = false;
        public static void Play(this Tween t) { if (t.active) t.playing = true; }
        public static void Restart(this Tween t)
        {
            if (!t.active) return;
            t.position = t.elapsedDelay = 0f; t.completedLoops = 0; t.started = false; t.playing = true;
        }
        public static bool IsActive(this Tween t) => t.active;
        public static bool IsPlaying(this Tween t) => t.active && t.playing;
        public static bool IsComplete(this Tween t) => t.isComplete;
        /// <summary>For a coroutine: waits until the tween is complete or killed.</summary>
        public static CustomYieldInstruction WaitForCompletion(this Tween t) => new WaitWhile(() => t.active && !t.isComplete);
    }
}
