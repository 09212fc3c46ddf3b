using System;

namespace IFSCL.Programs.SkidContent
{
	public class SkidTurbohelix : SkidModule
	{
		public static float maxTargetSpeed;

		public void SetSpeedTarget(float _speed)
		{
			throw new NotImplementedException("SkidTurbohelix.SetSpeedTarget");
		}
	}
}
