/*
 * Audio player window that fades its content in on open and shows its playback controls only while
 * the pointer is over it. It sends playback commands to an AudioSource and reports each accepted
 * state back to logicAction. CallFile picks the French or English clip from the voice language and
 * starts playback. currentPlaybackValue holds the last accepted action, and a request for the same
 * action again is ignored.
 */
using System;
using DG.Tweening;
using JetBrains.Annotations;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

namespace IFSCL.Programs
{
	public class FAudioPlayerPrefab : FContentPrefab<PrgVideoWebmPlayer>
	{
		/// <summary>
		/// Starts at STOP, so a STOP request before anything has played is ignored, bip included.
		/// </summary>
		public PlaybackActions currentPlaybackValue = PlaybackActions.STOP;
		[HideInInspector] public Animator animator;
		public TextMeshProUGUI infoTXT;
		public GameObject panel;
		public UiPlaybackControls playbackControls;
		public AudioSource rewindSound;
		public Image fade;
		public AudioSource audioPlayer;
		public AudioItem fileItem;

		public override void PostInit(ProgramsF f)
		{
			base.PostInit(f);
			// Controls stay invisible until OnEnterWindow, and the fade overlay starts opaque
			// until OnOpenFinished clears it.
			playbackControls.canvasGroup.alpha = 0f;
			fade.SetTransparency(1);
		}

		public override void OnOpenStarted(bool direct)
		{
			audioPlayer.playOnAwake = false;
			// Looping here is what makes both PLAY and LOOP repeat the clip.
			audioPlayer.loop = true;
		}

		public override void OnOpenCall()
		{
			fade.SetTransparency(1);
		}

		public override void OnOpenFinished(bool direct)
		{
			// Killing the running tween first keeps an earlier fade from fighting the new one over
			// alpha.
			fade.DOKill();
			if (direct)
				fade.SetTransparency(0);
			else
				fade.DOFade(0, 0.5f);
		}

		public override void OnCloseStarted(bool direct)
		{
			fade.DOKill();
			if (direct)
				fade.SetTransparency(0);
			else
				fade.DOFade(0, 0.1f);
		}

		private void OnPrepareCompleted(VideoPlayer source)
		{
			Debug.Log("OnPrepareCompleted");
		}

		public void OnEnterWindow()
		{
			playbackControls.canvasGroup.DOKill();
			playbackControls.canvasGroup.DOFade(1, 0.1f);
		}

		public void OnExitWindow()
		{
			playbackControls.canvasGroup.DOKill();
			playbackControls.canvasGroup.DOFade(0, 0.2f);
		}

		public void EndReached(VideoPlayer source)
		{
			// Stops through the normal path, then rewinds and confirms again, so the listener gets
			// a STOP confirmation even when the player was already stopped.
			CallPlaybackAction(PlaybackActions.STOP);
			audioPlayer.time = 0f;
			logicAction.OnPlaybackActionConfirmed(currentPlaybackValue);
		}

		public override void CallPlaybackAction(PlaybackActions _playbackValue)
		{
			// Example: PLAY while already in PLAY returns here with no sound and no confirmation.
			if (currentPlaybackValue == _playbackValue) return;
			PlayOneShot(Singleton<BanqueSonore>.Instance.data.cryptoBip);
			switch (_playbackValue)
			{
				case PlaybackActions.PLAY:
					audioPlayer.Play();
					currentPlaybackValue = _playbackValue;
					logicAction.OnPlaybackActionConfirmed(currentPlaybackValue);
					break;
				case PlaybackActions.PAUSE:
					audioPlayer.Pause();
					currentPlaybackValue = _playbackValue;
					logicAction.OnPlaybackActionConfirmed(currentPlaybackValue);
					break;
				case PlaybackActions.STOP:
					audioPlayer.Stop();
					currentPlaybackValue = _playbackValue;
					logicAction.OnPlaybackActionConfirmed(currentPlaybackValue);
					break;
				case PlaybackActions.LOOP:
					audioPlayer.Play();
					currentPlaybackValue = _playbackValue;
					logicAction.OnPlaybackActionConfirmed(currentPlaybackValue);
					break;

				// These actions leave the audio untouched; they are only recorded and confirmed.
				case PlaybackActions.INNACCESSIBLE_FROWARD:
				case PlaybackActions.INNACCESSIBLE_REWIND:
				case PlaybackActions.INNACCESSIBLE_NEXT:
				case PlaybackActions.INNACCESSIBLE_PREVIOUS:
					currentPlaybackValue = _playbackValue;
					logicAction.OnPlaybackActionConfirmed(currentPlaybackValue);
					break;

				default:
					// Values outside the enum throw. Defined values not listed above are recorded
					// and confirmed like the inaccessible ones.
					if (!Enum.IsDefined(typeof(PlaybackActions), _playbackValue))
						throw new ArgumentOutOfRangeException(nameof(_playbackValue), _playbackValue, null);
					currentPlaybackValue = _playbackValue;
					logicAction.OnPlaybackActionConfirmed(currentPlaybackValue);
					break;
			}
		}


		public void CallFile(AudioItem _item)
		{
			Debug.Log("CallFile");
			// Any voice language other than "fr" gets the English track.
			if (VarG.langageVoices == "fr")
			{
				audioPlayer.clip = _item.trackFR;
			}
			else
			{
				audioPlayer.clip = _item.trackEN;
			}
			CallPlaybackAction(PlaybackActions.PLAY);
		}
	}
}
