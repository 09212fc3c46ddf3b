/*
 * The Skidbladnir control's action menu fades fully in or out and shows the Vmap button only while
 * the ship is materialized. It closes itself when the ship is missing, stops being materialized or
 * is in transition.
 */
using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// The action menu of the Skidbladnir control: its buttons follow what the ship can do.
	/// </summary>
	public class SkidControlMenu : MonoBehaviour
	{
		public CanvasGroup actionListMenuCanvasGroup;
		public RectTransform actionListMenuRect;
		public GameObject bgAction;
		public GameObject vmapBtn;

		internal bool actionListShown;
		internal float additiveCap;
		internal bool autopilotShown;

		public void DisplayActionList(bool _onOff, bool _direct)
		{
			actionListShown = _onOff;
			// Either UI reference may be unassigned, and each is skipped when null.
			if (actionListMenuCanvasGroup != null)
			{
				actionListMenuCanvasGroup.alpha = _onOff ? 1f : 0f;
				actionListMenuCanvasGroup.interactable = _onOff;
			}
			if (bgAction != null) bgAction.SetActive(_onOff);
		}

		public float GetAdditiveCapSlider()
		{
			return additiveCap;
		}

		public void TryHideActionsMenu_IfNeeded()
		{
			// Closing goes through DisplayActionList so the canvas group and background follow;
			// the null and IsMater checks come first, which ensures linkedLGuide exists before
			// IsInTransition is read.
			if (actionListShown && (VarG.skidbladnir == null || !VarG.skidbladnir.IsMater() || VarG.skidbladnir.linkedLGuide.IsInTransition()))
				DisplayActionList(false, false);
		}

		public void UpdateActionButtons()
		{
			if (vmapBtn != null) vmapBtn.SetActive(VarG.skidbladnir != null && VarG.skidbladnir.IsMater());
		}

		public void UpdateAutoPilotDisplay()
		{
			autopilotShown = VarG.skidbladnir != null && VarG.skidbladnir.autopilot.isEnabled;
		}
	}
}
