/*
 * Plays a timeline director carrying voice audio and a subtitle track, and follows OS pause
 * through bridge delegates. OnOpenCall resets the director and clip and binds subtitles to a
 * character banner. OnOpenStarted starts playback, and close stops it and clears the clip.
 * statusBeforePause records whether the timeline was playing when a pause began, so that only that
 * case resumes.
 */
using DG.Tweening;
using IFSCL.Programs;
using TMPro;
using UnityEngine;
using UnityEngine.Playables;

namespace IFSCL.Programs
{
    public class PrgVocalSynthetizer : ProgramsF<FVocalSynthetizerPrefab>
    {
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
        static void RegisterProgramsBridge()
        {
            ProgramsBridge.vocalSynthOnPauseEnabledSC = () => GetAByOS<PrgVocalSynthetizer>(OSTarget.MainOS).OnPauseEnabled();
            ProgramsBridge.vocalSynthOnPauseDisabledSC = () => GetAByOS<PrgVocalSynthetizer>(OSTarget.MainOS).OnPauseDisabled();
        }

        #region OS Vars

        public override void OnOpenCall()
        {
            // Starting from Paused means a pause-disable that arrives before any pause-enable does
            // not resume playback.
            statusBeforePause = PlayState.Paused;
            graph.voiceAudioSource.clip = null;
            graph.UpdateTrackMuting();
            // The subtitle track is bound before playback starts, so subtitles appear on that
            // banner from the first frame.
            graph.playableDirector.SetGenericBinding(graph.track_subtitles, Cutscenes.SubtitleAndQuestionManager.GetSubtitleBanner( CharacterBase.Ulrich));
            graph.playableDirector.Stop();
        }

        public override void OnOpenStarted(bool direct)
        {
            graph.UpdateTrackMuting();
            graph.playableDirector.Play();
        }
        public override void OnCloseStarted(bool direct = false) { }
        public override void OnCloseFinished()
        {
            graph.playableDirector.Stop();
            graph.voiceAudioSource.Stop();
            graph.voiceAudioSource.clip = null;
        }
        #endregion
        #region pause en fonction de l'OS
        public PlayState statusBeforePause;
        /// <summary>
        /// The director's state is saved first, and Pause is called only when it was playing. An
        /// already stopped timeline therefore stays untouched.
        /// </summary>
        public void OnPauseEnabled()
        {
            statusBeforePause = graph.playableDirector.state;
            if (statusBeforePause == PlayState.Playing)
                graph.playableDirector.Pause();
        }
        /// <summary>
        /// Resumes only if the timeline was playing when the pause began.
        /// </summary>
        public void OnPauseDisabled()
        {
            if (statusBeforePause == PlayState.Playing)
                graph.playableDirector.Resume();
        }
        #endregion
    }
}
