using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class SMapHub : MonoBehaviour
	{
		public SupercalculateurHub sh;

		public void OnSkidDepartsFromHub()
		{
			throw new NotImplementedException("SMapHub.OnSkidDepartsFromHub");
		}

		public void OnSkidArrivesToHub()
		{
			throw new NotImplementedException("SMapHub.OnSkidArrivesToHub");
		}
	}
}
