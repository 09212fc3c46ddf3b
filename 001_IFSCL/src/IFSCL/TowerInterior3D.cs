using System;
using IFSCL.VirtualWorld;

namespace IFSCL
{
	public static class TowerInterior3D
	{
		public static void SetTo(Tour _tour)
		{
			throw new NotImplementedException("TowerInterior3D.SetTo");
		}

		public static void SetUp(bool _direct)
		{
			throw new NotImplementedException("TowerInterior3D.SetUp");
		}

		public static void SetDown(bool _direct)
		{
			throw new NotImplementedException("TowerInterior3D.SetDown");
		}

		public static void ChuteProgsTower()
		{
			throw new NotImplementedException("TowerInterior3D.ChuteProgsTower");
		}
	}
}
