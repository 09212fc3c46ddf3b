using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class SupercTemperature : MonoBehaviour
	{
		public static SupercTemperature instance;

		public int currentTemp;

		private void Awake()
		{
			instance = this;
		}

		public bool GetWorkingCooldown()
		{
			throw new NotImplementedException("SupercTemperature.GetWorkingCooldown");
		}

		public bool SetWorkingCooldown(bool onOff)
		{
			throw new NotImplementedException("SupercTemperature.SetWorkingCooldown");
		}
	}
}
