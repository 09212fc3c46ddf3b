// Stand-in for DOTween's tweens: a tween moves a value from where it is at its start to its end value over its duration, with delay, ease and loops, as the frame loop advances; its callbacks run in DOTween's order.
using System;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public enum LoopType { Restart, Yoyo, Incremental }
    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }
    /// <summary>
    /// This stub's Ease lacks DOTween's Flash, InFlash, OutFlash and InOutFlash eases.
    /// </summary>
    public enum Ease
    {
        Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic, InQuart, OutQuart, InOutQuart,
        InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo, InCirc, OutCirc, InOutCirc, InElastic, OutElastic, InOutElastic,
        InBack, OutBack, InOutBack, InBounce, OutBounce, InOutBounce
    }

    public abstract class Tween
    {
        internal float duration, delay, elapsedDelay, position, speed;
        internal int loops = 1, completedLoops;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal bool independentUpdate, speedBased, started, playing = true;
        internal TweenCallback onComplete, onUpdate, onStepComplete, onKill;

        public object target { get; internal set; }
        public object id { get; set; }
        /// <summary>False once the tween is killed (it completed, or was killed).</summary>
        public bool active { get; internal set; } = true;
        internal bool isComplete { get; private set; }

        internal abstract void Startup();
        internal abstract void Apply(float easedPosition);
        internal abstract float Distance();

        internal void Update(float deltaTime)
        {
            if (!active || !playing) return;
            if (target is UnityEngine.Object o && !o) { Kill(false); return; }
            if (elapsedDelay < delay)
            {
                elapsedDelay += deltaTime;
                if (elapsedDelay < delay) return;
                deltaTime = elapsedDelay - delay;
            }
            if (!started)
            {
                started = true;
                Startup();
                if (speedBased) duration = speed <= 0f ? 0f : Distance() / speed;
            }
            position += deltaTime;
            GoTo(position);
        }

        /// <summary>Sets the value for the time <paramref name="at"/> into the current loop; past the loop's end, ends it (OnUpdate, then OnStepComplete, then OnComplete).</summary>
        void GoTo(float at)
        {
            bool loopEnds = at >= duration;
            // LoopType.Incremental acts as Restart in this stub, since only Yoyo is checked here;
            // in DOTween each Incremental loop goes on from where the last one ended, adding the
            // start-to-end change again.
            bool backwards = loopType == LoopType.Yoyo && completedLoops % 2 == 1;
            float t = loopEnds ? 1f : EaseValue(ease, at / duration);
            Apply(backwards ? 1f - t : t);
            onUpdate?.Invoke();
            if (!loopEnds || !active) return;
            completedLoops++;
            position = duration > 0f ? at - duration : 0f;
            onStepComplete?.Invoke();
            if (loops >= 0 && completedLoops >= loops)
            {
                isComplete = true;
                playing = false;
                onComplete?.Invoke();
                Kill(false);
            }
        }

        /// <summary>Sends the tween to its end and runs OnComplete (no effect with infinite loops).</summary>
        internal void CompleteNow()
        {
            if (!active || isComplete || loops < 0) return;
            if (!started) { started = true; Startup(); }
            completedLoops = loops - 1;
            GoTo(duration);
        }

        internal void Kill(bool complete)
        {
            if (!active) return;
            if (complete) CompleteNow();
            if (!active) return;
            active = false;
            playing = false;
            DOTween.Remove(this);
            onKill?.Invoke();
        }

        internal static float EaseValue(Ease e, float t)
        {
            const float c1 = 1.70158f, c2 = c1 * 1.525f, c3 = c1 + 1f, c4 = 2f * Mathf.PI / 3f, c5 = 2f * Mathf.PI / 4.5f;
            t = Mathf.Clamp01(t);
            switch (e)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1f - Mathf.Cos(t * Mathf.PI / 2f);
                case Ease.OutSine: return Mathf.Sin(t * Mathf.PI / 2f);
                case Ease.InOutSine: return -(Mathf.Cos(Mathf.PI * t) - 1f) / 2f;
                case Ease.InQuad: return t * t;
                case Ease.InOutQuad: return t < 0.5f ? 2f * t * t : 1f - Mathf.Pow(-2f * t + 2f, 2f) / 2f;
                case Ease.InCubic: return t * t * t;
                case Ease.OutCubic: return 1f - Mathf.Pow(1f - t, 3f);
                case Ease.InOutCubic: return t < 0.5f ? 4f * t * t * t : 1f - Mathf.Pow(-2f * t + 2f, 3f) / 2f;
                case Ease.InQuart: return Mathf.Pow(t, 4f);
                case Ease.OutQuart: return 1f - Mathf.Pow(1f - t, 4f);
                case Ease.InOutQuart: return t < 0.5f ? 8f * Mathf.Pow(t, 4f) : 1f - Mathf.Pow(-2f * t + 2f, 4f) / 2f;
                case Ease.InQuint: return Mathf.Pow(t, 5f);
                case Ease.OutQuint: return 1f - Mathf.Pow(1f - t, 5f);
                case Ease.InOutQuint: return t < 0.5f ? 16f * Mathf.Pow(t, 5f) : 1f - Mathf.Pow(-2f * t + 2f, 5f) / 2f;
                case Ease.InExpo: return t == 0f ? 0f : Mathf.Pow(2f, 10f * t - 10f);
                case Ease.OutExpo: return t == 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
                case Ease.InOutExpo: return t == 0f || t == 1f ? t : t < 0.5f ? Mathf.Pow(2f, 20f * t - 10f) / 2f : (2f - Mathf.Pow(2f, -20f * t + 10f)) / 2f;
                case Ease.InCirc: return 1f - Mathf.Sqrt(1f - t * t);
                case Ease.OutCirc: return Mathf.Sqrt(1f - Mathf.Pow(t - 1f, 2f));
                case Ease.InOutCirc: return t < 0.5f ? (1f - Mathf.Sqrt(1f - Mathf.Pow(2f * t, 2f))) / 2f : (Mathf.Sqrt(1f - Mathf.Pow(-2f * t + 2f, 2f)) + 1f) / 2f;
                case Ease.InElastic: return t == 0f || t == 1f ? t : -Mathf.Pow(2f, 10f * t - 10f) * Mathf.Sin((t * 10f - 10.75f) * c4);
                case Ease.OutElastic: return t == 0f || t == 1f ? t : Mathf.Pow(2f, -10f * t) * Mathf.Sin((t * 10f - 0.75f) * c4) + 1f;
                case Ease.InOutElastic:
                    return t == 0f || t == 1f ? t : t < 0.5f ? -(Mathf.Pow(2f, 20f * t - 10f) * Mathf.Sin((20f * t - 11.125f) * c5)) / 2f
                        : Mathf.Pow(2f, -20f * t + 10f) * Mathf.Sin((20f * t - 11.125f) * c5) / 2f + 1f;
                case Ease.InBack: return c3 * t * t * t - c1 * t * t;
                case Ease.OutBack: return 1f + c3 * Mathf.Pow(t - 1f, 3f) + c1 * Mathf.Pow(t - 1f, 2f);
                case Ease.InOutBack: return t < 0.5f ? Mathf.Pow(2f * t, 2f) * ((c2 + 1f) * 2f * t - c2) / 2f : (Mathf.Pow(2f * t - 2f, 2f) * ((c2 + 1f) * (t * 2f - 2f) + c2) + 2f) / 2f;
                case Ease.InBounce: return 1f - EaseValue(Ease.OutBounce, 1f - t);
                case Ease.OutBounce:
                    if (t < 1f / 2.75f) return 7.5625f * t * t;
                    if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
                    if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
                    t -= 2.625f / 2.75f; return 7.5625f * t * t + 0.984375f;
                case Ease.InOutBounce: return t < 0.5f ? (1f - EaseValue(Ease.OutBounce, 1f - 2f * t)) / 2f : (1f + EaseValue(Ease.OutBounce, 2f * t - 1f)) / 2f;
                default: return 1f - (1f - t) * (1f - t);
            }
        }
    }

    public class Tweener : Tween
    {
        internal Tweener() { }
        internal override void Startup() { }
        internal override void Apply(float easedPosition) { }
        internal override float Distance() => 0f;
    }

    /// <summary>A tween of a value of type T between the getter's value at start-up (or a given start) and the end value.</summary>
    internal sealed class ValueTweener<T> : Tweener
    {
        readonly DOGetter<T> getter;
        readonly DOSetter<T> setter;
        readonly Func<T, T, float, T> lerp;
        readonly Func<T, T, float> distance;
        readonly T end;
        bool hasStart;
        T start;

        internal ValueTweener(DOGetter<T> getter, DOSetter<T> setter, T end, float duration, Func<T, T, float, T> lerp, Func<T, T, float> distance, object target)
        {
            this.getter = getter; this.setter = setter; this.end = end; this.duration = duration; this.speed = duration;
            this.lerp = lerp; this.distance = distance; this.target = target;
            DOTween.Add(this);
        }
        internal ValueTweener(DOSetter<T> setter, T start, T end, float duration, Func<T, T, float, T> lerp, Func<T, T, float> distance)
            : this(null, setter, end, duration, lerp, distance, null) { this.start = start; hasStart = true; }

        internal override void Startup() { if (!hasStart) { start = getter(); hasStart = true; } }
        internal override void Apply(float easedPosition) => setter(lerp(start, end, easedPosition));
        internal override float Distance() => distance(start, end);
    }
}
