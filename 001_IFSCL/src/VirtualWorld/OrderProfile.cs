using System;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// The order a monster follows: chase a target, defend a tower, attack a tower.
	/// </summary>
	public class OrderProfile
	{
		public LyokoOrder savedOrder;

		internal LyokoGuide guide;
		internal int defendedTower = -1;
		internal int attackedTower = -1;

		public void SetOrderTowerDefense(int _towerUnivID)
		{
			savedOrder = LyokoOrder.None;
			attackedTower = -1;
			defendedTower = _towerUnivID;
			Tour _t = Tour.GetByUnivID(_towerUnivID, typeof(OrderProfile), true);
			if (_t != null) guide.SetObjectif(_t);
		}

		public void SetOrderAttackTower(int _towerUnivID)
		{
			savedOrder = LyokoOrder.None;
			defendedTower = -1;
			attackedTower = _towerUnivID;
			Tour _t = Tour.GetByUnivID(_towerUnivID, typeof(OrderProfile), true);
			if (_t != null) guide.SetObjectif(_t);
		}
	}
}
