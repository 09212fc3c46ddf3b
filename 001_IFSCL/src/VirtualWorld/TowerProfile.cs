using System;

namespace IFSCL.VirtualWorld
{
	public class TowerProfile
	{
		public int univID_accessible;

		public bool HasProximity()
		{
			throw new NotImplementedException("TowerProfile.HasProximity");
		}

		public void GetInside(bool _direct)
		{
			throw new NotImplementedException("TowerProfile.GetInside");
		}

		public void GetOutside(bool _direct = false, bool _b = false)
		{
			throw new NotImplementedException("TowerProfile.GetOutside");
		}

		public void Climb(bool _direct)
		{
			throw new NotImplementedException("TowerProfile.Climb");
		}

		public void ClimbDown(bool _direct, bool _b)
		{
			throw new NotImplementedException("TowerProfile.ClimbDown");
		}
	}
}
