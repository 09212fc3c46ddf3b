// Stand-in for the engine's video player and clips: the player keeps its clip, time, speed and play state and raises its prepare, frame and end events as the time runs; nothing is decoded.
using System;

namespace UnityEngine.Video
{
    public class VideoClip : Object
    {
        /// <summary>A blank clip: no frames, so it lasts no time.</summary>
        public double length { get; internal set; }
        public double frameRate { get; internal set; }
    }

    public class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public delegate void FrameReadyEventHandler(VideoPlayer source, long frameIdx);
        public event EventHandler prepareCompleted;
        public event EventHandler loopPointReached;
        public event FrameReadyEventHandler frameReady;

        VideoClip clipField;
        [NonSerialized] bool preparing;
        public VideoClip clip { get => clipField; set { if (value == clipField) return; clipField = value; Stop(); } }
        [field: NonSerialized] public double time { get; set; }
        public long frame => clipField == null ? 0 : (long)(time * clipField.frameRate);
        public double length => clipField == null ? 0 : clipField.length;
        public float playbackSpeed { get; set; } = 1f;
        public bool isLooping { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool sendFrameReadyEvents { get; set; }
        [field: NonSerialized] public bool isPrepared { get; private set; }
        [field: NonSerialized] public bool isPlaying { get; private set; }

        /// <summary>Prepared on the next frame, when prepareCompleted is raised.</summary>
        public void Prepare() { if (clipField != null && !isPrepared) { preparing = true; EngineLoop.AddTicker(this); } }
        public void Play() { if (clipField == null) return; Prepare(); isPlaying = true; EngineLoop.AddTicker(this); }
        public void Pause() => isPlaying = false;
        public void Stop() { isPlaying = isPrepared = preparing = false; time = 0; }

        internal override void Tick()
        {
            if (preparing) { preparing = false; isPrepared = true; prepareCompleted?.Invoke(this); return; }
            if (!isPlaying || !isPrepared) return;
            time += Time.deltaTime * playbackSpeed;
            if (sendFrameReadyEvents) frameReady?.Invoke(this, frame);
            if (time < length) return;
            if (isLooping) time = 0; else { isPlaying = false; time = length; }
            loopPointReached?.Invoke(this);
        }
    }
}
