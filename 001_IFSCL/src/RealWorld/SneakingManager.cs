using System;

namespace IFSCL.RealWorld
{
	public static class SneakingManager
	{
		public static bool IsSneaking()
		{
			throw new NotImplementedException("SneakingManager.IsSneaking");
		}
	}
}
