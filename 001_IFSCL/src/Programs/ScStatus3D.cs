/*
 * A singleton 3D status view that shows or hides its object and keeps a lum flag. It asks
 * ProgramsBridge to display or hide the circuit cards, and hiding also calls the bridge's end
 * callback.
 */
using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class ScStatus3D : MonoBehaviour
	{
		public static ScStatus3D Instance;
		bool lumOn;
		bool circuitsShown;

		private void Awake()
		{
			Instance = this;
		}

		public void Show(bool direct)
		{
			gameObject.SetActive(true);
		}

		public void Hide()
		{
			gameObject.SetActive(false);
		}

		public void EnableLum(bool onOff, bool direct = true)
		{
			lumOn = onOff;
		}

		public void ShowScCircuits()
		{
			circuitsShown = true;
			ProgramsBridge.scStatusAnmDisplayScCards();
		}

		public void HideScCircuits()
		{
			circuitsShown = false;
			ProgramsBridge.scStatusAnmHideScCards();
			ProgramsBridge.scStatusOnCircuitsHideEnd();
		}
	}
}
