/*
 * Plays the voice track of a PlayableDirector's timeline that matches VarG.langageVoices.
 * UpdateTrackMuting unmutes that language's track and mutes the other, and when a mute flag
 * actually flips in play mode it asks for a graph rebuild. Update performs the rebuild and keeps
 * the earlier play state.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Playables;
using UnityEngine.Timeline;
using IFSCL.Cutscenes;

namespace IFSCL.Programs
{
	public class FVocalSynthetizerPrefab : FContentPrefab<PrgVocalSynthetizer>
	{
    public Animator animator;
		public AudioSource voiceAudioSource;
		public PlayableDirector playableDirector;
		[HideInInspector]
		public TrackAsset track_subtitles;
		[HideInInspector]
		public AudioTrack track_audioFR, track_audioEN;
		public bool needsGraphRebuild = true;

		public void UpdateTrackMuting()
		{
			var timeline = playableDirector.playableAsset as TimelineAsset;

			track_audioEN = CutsceneTrackBindings.SetupAudio_EN_Track(timeline);
			track_audioFR = CutsceneTrackBindings.SetupAudio_FR_Track(timeline);
			track_subtitles = CutsceneTrackBindings.SetupAudio_SUBS_Track(timeline, true);
			bool _changed = false;

			// Any value other than "fr" selects English. _changed turns true only when a mute flag
			// really flips, so a call with no change leaves the graph alone.
			if(VarG.langageVoices == "fr")
        {
				if(track_audioFR.muted == true) { track_audioFR.muted = false; _changed = true; }
				if(track_audioEN.muted == false) { track_audioEN.muted = true; _changed = true; }		
			}
			else
			{
				if(track_audioEN.muted == true) { track_audioEN.muted = false; _changed = true; }
				if(track_audioFR.muted == false) { track_audioFR.muted = true; _changed = true; }		
			}

			if (_changed && Application.isPlaying)
			{
				needsGraphRebuild = true;
				
			}

		}


		public void Update()
    {
        	// needsGraphRebuild starts true, so the first Update rebuilds once. The director is
        	// paused for the rebuild and resumed only if it was playing before, so a paused or
        	// stopped director stays that way.
        	if (needsGraphRebuild)
			{
            	var oldState = playableDirector.state;
            	playableDirector.Pause();
            	playableDirector.RebuildGraph();
        	    needsGraphRebuild = false;
            	if (oldState == PlayState.Playing)
            	playableDirector.Resume();
        	}
    }
	}

}
