using System;
using UnityEngine;

namespace IFSCL.Programs.SkidContent
{
	/// <summary>
	/// The turbohelix module, which sets the Skidbladnir's speed on the sea.
	/// </summary>
	public class SkidTurbohelix : SkidModule
	{
		public static float maxTargetSpeed = 100f;

		internal float speedTarget;

		public void SetSpeedTarget(float _speed)
		{
			speedTarget = damaged ? 0f : Mathf.Clamp(_speed, 0f, maxTargetSpeed);
		}
	}
}
