/*
 * Keeps a static list of every instance that has run Start, and installs bridge delegates after
 * the scene loads so a global pause or unpause reaches each listed video player. Each instance
 * keeps its own saved playback speed between the two calls.
 */
using System.Collections.Generic;
using System.Linq;
using IFSCL;
using UnityEngine;

namespace IFSCL.Programs
{
    /// <summary>
    /// on pause, this programs sets it's local video player playback speed to 0
    /// after app unpause, the speed is restored
    /// </summary>
    public class PausableVideoPlayer : MonoBehaviour
    {
        /// <summary>
        /// Shared by all instances; destroyed entries stay in the list and are skipped when
        /// iterating.
        /// </summary>
        public static List<PausableVideoPlayer> liste = new List<PausableVideoPlayer>();
        public UnityEngine.Video.VideoPlayer control;
        [SerializeField] private float pauseSavedPlaybackSpeed;

        /// <summary>
        /// Runs after the first scene loads and points the bridge delegates at the static pause
        /// methods.
        /// </summary>
        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.AfterSceneLoad)]
        private static void RegisterProgramsBridge()
        {
            IFSCL.ProgramsBridge.pausableVideoOnPauseEnabledAll = () => OnPauseEnabledALL();
            IFSCL.ProgramsBridge.pausableVideoOnPauseDisabledAll = () => OnPauseDisabledALL();
        }

        public void Start()
        {
            // The check keeps an instance from being listed twice.
            if (!liste.Contains(this))
                liste.Add(this);
        }

        public static void OnPauseEnabledALL()
        {
            foreach (var item in liste.Where(_p => _p != null))
                item.OnPauseEnabled();
        }

        public static void OnPauseDisabledALL()
        {
            foreach (var item in liste.Where(_p => _p != null))
                item.OnPauseDisabled();
        }

        /// <summary>
        /// Empties the registry, so later pause calls reach none of the instances listed before.
        /// </summary>
        public static void RAZ_FromRestart()
        {
            liste.Clear();
        }

        public void OnPauseEnabled()
        {
            // Saving only a nonzero speed keeps a repeated pause from overwriting the saved speed
            // with 0.
            if(control.playbackSpeed!=0)
            {
                pauseSavedPlaybackSpeed = control.playbackSpeed;
                control.playbackSpeed = 0;
            }
        }

        public void OnPauseDisabled()
        {
            // A saved value of 0 leaves the current speed unchanged.
            if(pauseSavedPlaybackSpeed!=0)
            {
                control.playbackSpeed = pauseSavedPlaybackSpeed;
            }
        }
    }
}
