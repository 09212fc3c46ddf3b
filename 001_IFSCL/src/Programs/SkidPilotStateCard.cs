using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// The card that shows the state of a vehicle's pilot.
	/// </summary>
	public class SkidPilotStateCard : MonoBehaviour
	{
		internal LyokoGuerrier pilot;

		public void Display(bool _onOff, LyokoGuerrier _lg)
		{
			pilot = _onOff ? _lg : null;
			gameObject.SetActive(_onOff);
		}
	}
}
