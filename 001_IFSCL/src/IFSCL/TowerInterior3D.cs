using System;
using IFSCL.VirtualWorld;

namespace IFSCL
{
	/// <summary>
	/// The inside of the tower shown by Aelita's visual: which tower, and whether the view is on
	/// the upper platform.
	/// </summary>
	public static class TowerInterior3D
	{
		internal static Tour tour;
		internal static bool up;
		internal static bool programsFalling;

		public static void SetTo(Tour _tour)
		{
			tour = _tour;
		}

		public static void SetUp(bool _direct)
		{
			up = true;
		}

		public static void SetDown(bool _direct)
		{
			up = false;
		}

		public static void ChuteProgsTower()
		{
			programsFalling = true;
		}
	}
}
