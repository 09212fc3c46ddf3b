// Stand-in for the engine's AudioSource and AudioClip: play state, time and settings are kept; no sound is made.
using System;
using UnityEngine.Audio;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        /// <summary>A blank clip lasts no time; the stand-in holds no samples.</summary>
        public float length { get; internal set; }
    }

    public class AudioSource : Behaviour
    {
        [NonSerialized] float startAt = -1f;
        [NonSerialized] bool paused;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public AudioMixerGroup outputAudioMixerGroup { get; set; }
        public float time { get; set; }
        [field: NonSerialized] public bool isPlaying { get; private set; }

        public void Play() { time = 0f; Start(Time.time); }
        public void PlayDelayed(float delay) { time = 0f; Start(Time.time + delay); }
        public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1f);
        /// <summary>
        /// Nothing happens here: isPlaying, time and clip stay unchanged; Unity plays the clip once
        /// on this source without replacing its clip.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
        public void Stop() { isPlaying = paused = false; startAt = -1f; time = 0f; }
        public void Pause() { if (isPlaying || startAt >= 0f) { paused = true; isPlaying = false; } }
        public void UnPause() { if (paused) { paused = false; isPlaying = startAt <= Time.time; } }

        void Start(float at)
        {
            paused = false;
            if (clip == null || !isActiveAndEnabled) { isPlaying = false; return; }
            startAt = at;
            isPlaying = at <= Time.time;
            EngineLoop.AddTicker(this);
        }

        internal override void Tick()
        {
            if (paused || startAt < 0f || clip == null) return;
            if (!isPlaying) { if (Time.time + 1e-5f < startAt) return; isPlaying = true; return; }
            time += Time.deltaTime * pitch;
            if (time < clip.length) return;
            if (loop) time = clip.length > 0f ? time % clip.length : 0f;
            else Stop();
        }
    }
}
