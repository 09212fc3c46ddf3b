/*
 * Holds a supercomputer's temperature and a cooldown flag that starts true; SetWorkingCooldown
 * returns whether the flag actually changed. The last awakened instance is kept statically.
 */
using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class SupercTemperature : MonoBehaviour
	{
		public static SupercTemperature instance;

		public int currentTemp;
		bool workingCooldown = true;

		private void Awake()
		{
			instance = this;
		}

		public bool GetWorkingCooldown()
		{
			return workingCooldown;
		}

		public bool SetWorkingCooldown(bool onOff)
		{
			if (workingCooldown == onOff)
			{
				return false;
			}
			workingCooldown = onOff;
			return true;
		}
	}
}
