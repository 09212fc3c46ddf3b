using System;

namespace IFSCL.Programs
{
	/// <summary>
	/// Which districts of the city map are discovered.
	/// </summary>
	public static class DistrictManager
	{
		public static bool IsDiscovered(WorldType _world)
		{
			throw new NotImplementedException("DistrictManager.IsDiscovered");
		}
	}
}
