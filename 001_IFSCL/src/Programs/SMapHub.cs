using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// A hub on the digital sea map, with the Skidbladnir docked at it or not.
	/// </summary>
	public class SMapHub : MonoBehaviour
	{
		public SupercalculateurHub sh;

		internal bool skidPresent;

		public void OnSkidDepartsFromHub()
		{
			skidPresent = false;
		}

		public void OnSkidArrivesToHub()
		{
			skidPresent = true;
		}
	}
}
