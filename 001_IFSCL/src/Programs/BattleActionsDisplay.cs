using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// The battle actions panel of the combat window.
	/// </summary>
	public class BattleActionsDisplay : MonoBehaviour
	{
		public GameObject clickBackBtn;

		public void Show()
		{
			gameObject.SetActive(true);
			if (clickBackBtn != null) clickBackBtn.SetActive(true);
		}

		public void Hide()
		{
			if (clickBackBtn != null) clickBackBtn.SetActive(false);
			gameObject.SetActive(false);
		}
	}
}
