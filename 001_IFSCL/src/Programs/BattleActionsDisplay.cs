using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class BattleActionsDisplay : MonoBehaviour
	{
		public GameObject clickBackBtn;

		public void Show()
		{
			throw new NotImplementedException("BattleActionsDisplay.Show");
		}

		public void Hide()
		{
			throw new NotImplementedException("BattleActionsDisplay.Hide");
		}
	}
}
