using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class SkidControlMenu : MonoBehaviour
	{
		public CanvasGroup actionListMenuCanvasGroup;
		public RectTransform actionListMenuRect;
		public GameObject bgAction;
		public GameObject vmapBtn;

		public void DisplayActionList(bool _onOff, bool _direct)
		{
			throw new NotImplementedException("SkidControlMenu.DisplayActionList");
		}

		public float GetAdditiveCapSlider()
		{
			throw new NotImplementedException("SkidControlMenu.GetAdditiveCapSlider");
		}

		public void TryHideActionsMenu_IfNeeded()
		{
			throw new NotImplementedException("SkidControlMenu.TryHideActionsMenu_IfNeeded");
		}

		public void UpdateActionButtons()
		{
			throw new NotImplementedException("SkidControlMenu.UpdateActionButtons");
		}

		public void UpdateAutoPilotDisplay()
		{
			throw new NotImplementedException("SkidControlMenu.UpdateAutoPilotDisplay");
		}
	}
}
