using System;

namespace IFSCL.VirtualWorld
{
	public class OrderProfile
	{
		public LyokoOrder savedOrder;

		public void SetOrderTowerDefense(int _towerUnivID)
		{
			throw new NotImplementedException("OrderProfile.SetOrderTowerDefense");
		}

		public void SetOrderAttackTower(int _towerUnivID)
		{
			throw new NotImplementedException("OrderProfile.SetOrderAttackTower");
		}
	}
}
