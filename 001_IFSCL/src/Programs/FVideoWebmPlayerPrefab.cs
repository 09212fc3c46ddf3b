/*
 * Plays a webm clip with a separate audio track picked by voice language, sending every command to
 * both players so they stay together. It tracks its own currentPlaybackValue and reports each
 * accepted action to logicAction. PostInit subscribes the end and prepare handlers. Opening
 * prepares the video and loops the audio, while the fade and the hidden raw image cover the
 * picture until opening finishes.
 */
using System;
using DG.Tweening;
using IFSCL;
using IFSCL.Programs;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

namespace IFSCL.Programs
{
	public class FVideoWebmPlayerPrefab : FContentPrefab<PrgVideoWebmPlayer>
	{
		public RawImage rawImage;

		[HideInInspector]
		public Animator animator;

		public TextMeshProUGUI infoTXT;

		public GameObject panel;

		public UiPlaybackControls playbackControls;

		public AudioSource rewindSound;

		public Image fade;

		public VideoPlayer videoPlayer;

		public AudioSource audioPlayer;

		public VideoWebmItem breakdanceVideoItem;

		/// <summary>
		/// Last accepted action; it starts at STOP so that the first PLAY is accepted.
		/// </summary>
		public PlaybackActions currentPlaybackValue = PlaybackActions.STOP;

		public override void PostInit(ProgramsF f)
		{
			base.PostInit(f);
			playbackControls.canvasGroup.alpha = 0f;
			fade.SetTransparency(1f);
			videoPlayer.loopPointReached += EndReached;
			videoPlayer.prepareCompleted += OnPrepareCompleted;
		}

		public override void OnOpenStarted(bool direct)
		{
			videoPlayer.Prepare();
			videoPlayer.playOnAwake = false;
			audioPlayer.playOnAwake = false;
			audioPlayer.loop = true;
		}

		public override void OnOpenCall()
		{
			fade.SetTransparency(1f);
			rawImage.enabled = false;
		}

		public override void OnOpenFinished(bool direct)
		{
			fade.DOKill();
			if (direct)
			{
				fade.SetTransparency(0f);
			}
			else
			{
				fade.DOFade(0f, 0.5f);
			}
			rawImage.enabled = true;
		}

		public override void OnCloseStarted(bool direct)
		{
			fade.DOKill();
			if (direct)
			{
				fade.SetTransparency(0f);
			}
			else
			{
				// A direct close leaves rawImage enabled; an animated close disables it only after
				// the 0.1 s fade.
				fade.DOFade(0f, 0.1f).OnComplete(delegate
				{
					rawImage.enabled = false;
				});
			}
		}

		private void OnPrepareCompleted(VideoPlayer source)
		{
			Debug.Log("OnPrepareCompleted");
		}

		public void OnEnterWindow()
		{
			playbackControls.canvasGroup.DOKill();
			playbackControls.canvasGroup.DOFade(1f, 0.1f);
		}

		public void OnExitWindow()
		{
			playbackControls.canvasGroup.DOKill();
			playbackControls.canvasGroup.DOFade(0f, 0.2f);
		}

		public void EndReached(VideoPlayer source)
		{
			// Both players are stopped and rewound to 0. If the state was already STOP,
			// CallPlaybackAction does nothing, but the last line still reports the current action.
			CallPlaybackAction(PlaybackActions.STOP);
			audioPlayer.time = 0f;
			videoPlayer.time = 0.0;
			logicAction.OnPlaybackActionConfirmed(currentPlaybackValue);
		}

		public override void CallPlaybackAction(PlaybackActions _playbackValue)
		{
			// Asking for the current action returns at once, with no beep and no report.
			if (currentPlaybackValue == _playbackValue)
			{
				return;
			}
			PlayOneShot(Singleton<BanqueSonore>.Instance.data.cryptoBip);
			switch (_playbackValue)
			{
			case PlaybackActions.PLAY:
				audioPlayer.Play();
				videoPlayer.Play();
				break;
			case PlaybackActions.PAUSE:
				audioPlayer.Pause();
				videoPlayer.Pause();
				break;
			case PlaybackActions.STOP:
				audioPlayer.Stop();
				videoPlayer.Stop();
				break;
			// REWIND resumes both players from where they are, as PLAY does; only the recorded
			// value differs.
			case PlaybackActions.REWIND:
				audioPlayer.Play();
				videoPlayer.Play();
				break;
			// Values outside the enum throw; the state-change values and NONE are recorded and
			// reported without touching the players.
			default:
				throw new ArgumentOutOfRangeException("_playbackValue", _playbackValue, null);
			case PlaybackActions.FADE:
			case PlaybackActions.GOTO_STARTING_STATE:
			case PlaybackActions.GOTO_BOOTING_STATE:
			case PlaybackActions.GOTO_PLAYING_STATE:
			case PlaybackActions.GOTO_STOP_STATE:
			case PlaybackActions.GOTO_END_STATE:
			case PlaybackActions.NONE:
				break;
			}
			currentPlaybackValue = _playbackValue;
			logicAction.OnPlaybackActionConfirmed(currentPlaybackValue);
		}

		public void CallFile(VideoWebmItem _video)
		{
			Debug.Log("CallVideo");
			videoPlayer.clip = _video.videoClip;
			// "fr" picks the French track; any other language gets the English one.
			if (VarG.langageVoices == "fr")
			{
				audioPlayer.clip = _video.trackFR;
			}
			else
			{
				audioPlayer.clip = _video.trackEN;
			}
			// Forcing STOP first keeps the PLAY below from being dropped as a repeat, so a new
			// file starts even while one is playing.
			currentPlaybackValue = PlaybackActions.STOP;
			CallPlaybackAction(PlaybackActions.PLAY);
		}
	}
}
