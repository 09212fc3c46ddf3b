/*
 * An action button whose SetGrey disables clicking and greys the cost text, or restores both.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	public class SharedActionButton : MonoBehaviour
	{
		public Button btn;
		public TextMeshProUGUI nameTXT;
		public TextMeshProUGUI costTXT;

		public virtual void SetGrey(bool _onOff, BattleActionCostType costType)
		{
			btn.interactable = !_onOff;
			costTXT.color = _onOff ? Color.grey : Color.white;
		}
	}
}
