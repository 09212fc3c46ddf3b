using System;

namespace IFSCL.Programs
{
	/// <summary>
	/// Which districts of the city map are discovered.
	/// </summary>
	public static class DistrictManager
	{
		public static readonly System.Collections.Generic.HashSet<WorldType> discovered = new System.Collections.Generic.HashSet<WorldType>();

		public static bool IsDiscovered(WorldType _world)
		{
			return discovered.Contains(_world);
		}
	}
}
