/*
 * Drives a PlayableDirector for diary playback. PlayFile rewinds and starts a file, and
 * OnPlaybackCall maps each playback action onto the director. A save restores only the head
 * position, and the last action and file stay in public fields.
 */
using System;
using UnityEngine;
using UnityEngine.Playables;
using IFSCL.Programs;
using IFSCL.Save;

namespace IFSCL.AbstractWorld
{
	public class VideoPlayer3D : Camera3D_Manager
	{
		public static VideoPlayer3D Instance;
		public PlayableDirector playableDirector;
		public PlaybackActions currentPlaybackValue;
		public VideoDiaryFile latestDiaryFileRead;
		public DiarySource currentSource;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}

		public void SetVideoSource(DiarySource _source)
		{
			currentSource = _source;
		}

		public void PlayFile(VideoDiaryFile _file)
		{
			latestDiaryFileRead = _file;
			// Rewinding before play makes every file start from its beginning, even when the
			// director was paused midway.
			playableDirector.time = 0;
			OnPlaybackCall(PlaybackActions.play);
		}

		public void OnPlaybackCall(PlaybackActions _playbackValue)
		{
			// Stored before the switch, so an action with no case here would still be recorded.
			currentPlaybackValue = _playbackValue;
			switch (_playbackValue)
			{
				case PlaybackActions.play:
				case PlaybackActions.playOrResume:
				case PlaybackActions.resume:
					playableDirector.Play();
					break;
				case PlaybackActions.pause:
					playableDirector.Pause();
					break;
				case PlaybackActions.stop:
					playableDirector.Stop();
					break;
				case PlaybackActions.forward:
					playableDirector.time += 5;
					break;
				case PlaybackActions.Backward:
					// Clamped at zero: at 3 seconds, a step back gives max(0, -2) = 0. Forward
					// steps are not clamped.
					playableDirector.time = Math.Max(0, playableDirector.time - 5);
					break;
				case PlaybackActions.fastforward:
					playableDirector.time += 30;
					break;
				case PlaybackActions.fastbackward:
					playableDirector.time = Math.Max(0, playableDirector.time - 30);
					break;
			}
		}

		public void LoadFromGameSave_Param(ProgramsFData _data)
		{
			playableDirector.time = _data.videoPlayer_playbackHead;
		}
	}
}
