/*
 * Video recorder window that forwards playback actions to VideoPlayer3D like the video player, and
 * also drives an Annexe panel. OnInit gives the annexe its origins, logicAction and this
 * transform. When opening starts, the annexe is forced into its empty, hidden state. It appears
 * with its open animation once opening finishes, and plays its close animation when closing
 * starts.
 */
using System.Collections;
using DG.Tweening;
using IFSCL;
using IFSCL.AbstractWorld;
using IFSCL.Programs;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	public class FVideoRecorderPrefab : FContentPrefab<PrgVideoRecorder>
	{
		public RawImage rawImage;

		[HideInInspector]
		public Animator animator;

		public TextMeshProUGUI fileTXT;

		public GameObject panel;

		public UiPlaybackControls playbackControls;

		public AudioSource rewindSound;

		public Image fade;

		public Annexe annexeAction;

		public override void PostInit(ProgramsF f)
		{
			base.PostInit(f);
			playbackControls.canvasGroup.alpha = 0f;
			fade.SetTransparency(1f);
		}

		public void OnInit()
		{
			annexeAction.SetOrigins(logicAction, base.gameObject.transform);
		}

		public override void OnOpenStarted(bool direct)
		{
			if (annexeAction.gameObject.activeSelf)
			{
				// The empty clip jumps to its end (normalized time 1) before hiding, so the annexe
				// is in that pose when reactivated.
				annexeAction.anim.Play("annexeCarteEmpty", 0, 1f);
				annexeAction.gameObject.SetActive(value: false);
			}
		}

		public override void OnOpenFinished(bool direct)
		{
			// Activates and animates only when hidden, so an annexe already shown does not replay
			// its open animation.
			if (!annexeAction.gameObject.activeSelf)
			{
				annexeAction.gameObject.SetActive(value: true);
				annexeAction.anim.Play("annexeCarteOpen");
			}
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

		public IEnumerator PauseDelay()
		{
			CallPlaybackAction(PlaybackActions.PLAY);
			yield return new WaitForFixedUpdate();
			CallPlaybackAction(PlaybackActions.PAUSE);
		}

		public override void OnCloseStarted(bool direct)
		{
			if (annexeAction.gameObject.activeSelf)
			{
				// Only the close animation plays here; the annexe object stays active.
				annexeAction.anim.Play("annexeCarteClose");
			}
		}

		public override void CallPlaybackAction(PlaybackActions _playbackValue)
		{
			// A repeated action is ignored, with no beep and no call.
			if (VideoPlayer3D.Instance.currentPlaybackValue != _playbackValue)
			{
				PlayOneShot(Singleton<BanqueSonore>.Instance.data.cryptoBip);
				VideoPlayer3D.Instance.OnPlaybackCall(_playbackValue);
			}
		}
	}
}
