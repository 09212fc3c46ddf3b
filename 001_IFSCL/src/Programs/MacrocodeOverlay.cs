/*
 * Base panel for macrocode editor overlays. It opens with a scale-up and colour flash, closes by
 * shrinking to zero, and then notifies the linked editor according to overlayType. Show clears
 * both line dictionaries and resets the results bar, and it animates only when the panel is
 * inactive. ShowComplete runs at the end of the opening, or immediately outside play mode, to
 * settle colours and refresh the editor's contextual info. Subclasses override Show, ShowComplete
 * and Hide and call the base versions; a simulation start or end bumps the scale slightly up or
 * back down.
 */
using System.Collections.Generic;
using DG.Tweening;
using IFSCL;
using IFSCL.Programs.Simulation;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	public class MacrocodeOverlay : Sirenix.OdinInspector.SerializedMonoBehaviour
	{
		/// <summary>
		/// Resting scale of an open panel; OnSimEnd also returns to it.
		/// </summary>
		static Vector3 standardScale = Vector3.one*0.95f;
		public MacroCodeOverlayType overlayType;

		/// <summary>
		/// Both dictionaries are emptied on every Show, and copyLinesToFile is emptied again at
		/// each simulation start.
		/// </summary>
		public Dictionary<int, string> editedLines_BeforeEDIT = new Dictionary<int, string>();
		public Dictionary<int, string> copyLinesToFile = new Dictionary<int, string>();

		public UnityEngine.UI.Image HL;
		public UnityEngine.UI.Image border;
		public FMacroCodeEditorPrefab link;
		public RectTransform scrollable;
		public UnityEngine.UI.Image codeScrollLoopImg;
		public GameObject isScrollingText;
		public MacroCodeUpBar upBar;
		public GameObject scrollFeedbackUp;
		public GameObject scrollFeedbackDown;

		public MacrocodeLine macroCodeLine;
		public MacrocodeLine macroCodeLineSim;

		/// <summary>
		/// Fetched with GetComponent on every access rather than cached.
		/// </summary>
		public RectTransform rect => GetComponent<RectTransform>();

		/// <summary>
		/// The optional scroll indicators are null-checked before use, while HL is used directly.
		/// </summary>
		public void OnConfigure()
		{
			HL.gameObject.SetActive(false);
			if (scrollFeedbackUp)
				scrollFeedbackUp.SetActive(false);
			if (scrollFeedbackDown)
				scrollFeedbackDown.SetActive(false);
			if (isScrollingText)
				isScrollingText.SetActive(false);
		}

		public void OnEnterShowScrollFeedback()
		{
			scrollFeedbackUp.SetActive(true);
			scrollFeedbackDown.SetActive(true);
		}

		public void OnExitHideScrollFeedback()
		{
			scrollFeedbackUp.SetActive(false);
			scrollFeedbackDown.SetActive(false);
		}

		[UsedImplicitly]
		bool IsBasicOverlay()
		{
			return overlayType == MacroCodeOverlayType.basic;
		}

		[UsedImplicitly]
		bool IsMergeOverlay()
		{
			return overlayType == MacroCodeOverlayType.merge;
		}

		[UsedImplicitly]
		bool IsCompileOverlay()
		{
			return overlayType == MacroCodeOverlayType.compilation;
		}

		public delegate void OnShowComplete();

		public virtual void Show(OnShowComplete onShowComplete = null)
		{
			editedLines_BeforeEDIT.Clear();
			copyLinesToFile.Clear();

			Debug.Log("CallShow " + name);

			if (upBar)
				upBar.RAZ();

			if (codeScrollLoopImg)
				codeScrollLoopImg.enabled = true;
			// Completing running tweens with callbacks means a Show during a half-finished Hide
			// first snaps that Hide to its end, including the deactivation in its OnComplete, so
			// the active check below sees the final state.
			rect.DOComplete(true);
			// An already open panel returns here after its dictionaries and bar are reset, without
			// replaying the animation or calling onShowComplete.
			if (rect.gameObject.activeSelf)
				return;

			link.backButton.SetActive(false);
			rect.gameObject.SetActive(true);

			if (Application.isPlaying)
			{
				// The panel opens from a flat sliver 0.3 wide to standardScale over 0.5 s while
				// the border fades; the highlight waits 0.2 s and then fades for 0.8 s, so
				// ShowComplete runs about 1 s after Show.
				rect.localScale = new Vector2(.3f, 0);
				border.DOKill();
				border.color = new Color32(85, 150, 190, 255);
				border.DOColor(new Color32(0, 99, 163, 255), .5f);

				rect.DOScale(standardScale, .5f);
				var hlClr2 = new Color32(0, 85, 120, 255);
				HL.gameObject.SetActive(true);
				HL.color = hlClr2;
				HL.DOKill();
				HL.DOColor(Color.black, .8f).SetDelay(.2f).OnComplete(() => { ShowComplete(onShowComplete); });
			}
			else
			{
				// Outside play mode, tweens are skipped and the final state is applied directly.
				rect.localScale = Vector3.one * .95f;
				ShowComplete(onShowComplete);
			}
		}

		/// <summary>
		/// Sets the border to the same end colour the opening tween targets, covering the case
		/// where that tween was cut short.
		/// </summary>
		public virtual void ShowComplete(OnShowComplete onShowComplete = null)
		{
			border.color = new Color32(0, 99, 163, 255);
			HL.gameObject.SetActive(false);
			link.UpdateContextualInfo();
			onShowComplete?.Invoke();
		}


		public void OnSimStart()
		{
			// Completing any running scale tween first keeps two tweens from fighting over the
			// scale; 1.004 is slightly above the resting 0.95.
			rect.transform.DOComplete(true);
			rect.transform.DOScale(1.004f, .5f);
		}

		public void OnSimEnd()
		{
			rect.transform.DOComplete(true);
			rect.transform.DOScale(standardScale, .5f);
		}

		public virtual void Hide()
		{
			Debug.Log("CallHide " + name);
			if (codeScrollLoopImg)
				codeScrollLoopImg.enabled = false;
			// Completing the highlight tween with callbacks also fires a pending ShowComplete from
			// an unfinished opening.
			rect.DOComplete(true);
			HL.DOComplete(true);

			// An already hidden panel stops here, though codeScrollLoopImg has already been
			// disabled.
			if (!rect.gameObject.activeSelf)
				return;

			link.backButton.SetActive(false);

			if (Application.isPlaying)
			{
				var hlClr2 = new Color32(0, 85, 120, 255);
				HL.DOKill();
				HL.color = Color.black;
				HL.gameObject.SetActive(true);
				HL.DOColor(hlClr2, 1).OnComplete(() => { HL.gameObject.SetActive(false); });
				border.DOKill();
				border.color = new Color32(0, 99, 163, 255);
				border.DOColor(new Color32(85, 150, 190, 255), .9f);
				const float d = .3f;
				// The editor learns which overlay closed only after the 0.3 s shrink ends and the
				// panel is deactivated; other overlay types trigger no notification here.
				rect.DOScale(Vector3.zero, d).OnComplete(() =>
				{
					rect.gameObject.SetActive(false);
					if (IsBasicOverlay())
						link.OnBlockOverlayHidden();
					if (IsMergeOverlay())
						link.OnMergeOverlayHidden();
				});
			}
			else
			{
				rect.localScale = Vector3.zero;
				rect.gameObject.SetActive(false);
				HL.gameObject.SetActive(false);
				if (IsBasicOverlay())
					link.OnBlockOverlayHidden();
				if (IsMergeOverlay())
					link.OnMergeOverlayHidden();
			}

			// This runs at once, not when the shrink finishes.
			if (isScrollingText)
				isScrollingText.SetActive(false);
		}

		public void OnScrollStarted()
		{
			if (isScrollingText)
			{
				isScrollingText.SetActive(true);
			}
		}

		public void OnScrollCompleted()
		{
			if (isScrollingText)
			{
				isScrollingText.SetActive(false);
			}
		}

		/// <summary>
		/// Marks a simulation as running on the results bar and shows the bar, without touching its
		/// fill.
		/// </summary>
		public void OnSim()
		{
			upBar.isCalculating = true;
			upBar.gameObject.SetActive(true);
			copyLinesToFile.Clear();
		}
	}
}
