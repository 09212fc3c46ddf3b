// Stand-in for the engine's playable director: it keeps its asset, bindings, time and play state, runs the time while playing and stops (or loops, or holds) at the asset's end; nothing is evaluated.
using System;
using System.Collections.Generic;

namespace UnityEngine.Playables
{
    public enum PlayState { Paused = 0, Playing = 1 }
    public enum DirectorWrapMode { Hold = 0, Loop = 1, None = 2 }

    public abstract class PlayableAsset : ScriptableObject
    {
        public virtual double duration => 0;
    }

    public class PlayableDirector : Behaviour
    {
        readonly Dictionary<Object, Object> bindings = new Dictionary<Object, Object>();
        public event Action<PlayableDirector> stopped;
        [SerializeField] PlayableAsset m_PlayableAsset;
        public PlayableAsset playableAsset { get => m_PlayableAsset; set => m_PlayableAsset = value; }
        [field: NonSerialized] public PlayState state { get; private set; }
        [field: NonSerialized] public double time { get; set; }
        public double duration => playableAsset == null ? 0 : playableAsset.duration;
        public DirectorWrapMode extrapolationMode { get; set; } = DirectorWrapMode.None;

        public void Play() { state = PlayState.Playing; EngineLoop.AddTicker(this); }
        public void Pause() => state = PlayState.Paused;
        public void Resume() { if (state == PlayState.Paused) Play(); }
        public void Stop() { bool was = state == PlayState.Playing; state = PlayState.Paused; time = 0; if (was) stopped?.Invoke(this); }
        /// <summary>
        /// Empty here, unlike the engine, where it rebuilds the playable graph so that changes to
        /// the asset or its bindings take effect.
        /// </summary>
        public void RebuildGraph() { }
        public void SetGenericBinding(Object key, Object value) { if (key != null) bindings[key] = value; }
        public Object GetGenericBinding(Object key) => key != null && bindings.TryGetValue(key, out Object v) ? v : null;

        internal override void Tick()
        {
            if (state != PlayState.Playing) return;
            time += Time.deltaTime;
            if (time < duration) return;
            if (extrapolationMode == DirectorWrapMode.Loop && duration > 0) time %= duration;
            else if (extrapolationMode == DirectorWrapMode.Hold) time = duration;
            else Stop();
        }
    }
}
