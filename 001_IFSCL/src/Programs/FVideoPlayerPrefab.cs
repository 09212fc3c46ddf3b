/*
 * Video player window: it prepares its VideoPlayer when opening and fades the playback controls in
 * and out as the pointer enters and leaves. Playback requests go to the shared VideoPlayer3D
 * instance, with a beep only when a request changes its current state.
 */
using System.Collections;
using DG.Tweening;
using IFSCL;
using IFSCL.AbstractWorld;
using IFSCL.Programs;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

namespace IFSCL.Programs
{
	public class FVideoPlayerPrefab : FContentPrefab<PrgVideoPlayer>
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

		public override void PostInit(ProgramsF f)
		{
			base.PostInit(f);
			playbackControls.canvasGroup.alpha = 0f;
			fade.SetTransparency(1f);
		}

		public override void OnOpenStarted(bool direct)
		{
			// The bool conversion skips preparation when no VideoPlayer is assigned or it has been
			// destroyed.
			if ((bool)videoPlayer)
			{
				videoPlayer.Prepare();
				videoPlayer.prepareCompleted += OnPrepareCompleted;
				videoPlayer.playOnAwake = false;
			}
		}

		private void OnPrepareCompleted(VideoPlayer source)
		{
			Debug.Log("OnPrepareCompleted");
		}

		public void OnEnterWindow()
		{
			// The running fade is killed first, so a quick enter after an exit reverses smoothly.
			playbackControls.canvasGroup.DOKill();
			playbackControls.canvasGroup.DOFade(1f, 0.1f);
		}

		public void OnExitWindow()
		{
			playbackControls.canvasGroup.DOKill();
			playbackControls.canvasGroup.DOFade(0f, 0.2f);
		}

		public IEnumerator PauseDelay()
		{
			// Plays for one physics step, then pauses; each call beeps and reaches VideoPlayer3D
			// only if it changes that state.
			CallPlaybackAction(PlaybackActions.PLAY);
			yield return new WaitForFixedUpdate();
			CallPlaybackAction(PlaybackActions.PAUSE);
		}

		public override void CallPlaybackAction(PlaybackActions _playbackValue)
		{
			// Asking for the action already current is ignored: no beep and no call.
			if (VideoPlayer3D.Instance.currentPlaybackValue != _playbackValue)
			{
				PlayOneShot(Singleton<BanqueSonore>.Instance.data.cryptoBip);
				VideoPlayer3D.Instance.OnPlaybackCall(_playbackValue);
			}
		}
	}
}
