using System;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// A monster that blocks a passage (a blockade) and whether it is blocking now.
	/// </summary>
	public class BlockadeProfile
	{
		internal LyokoGuide guide;

		public bool IsIt()
		{
			return guide != null && guide.camp == Camp.xana && guide.orderProfile.savedOrder == LyokoOrder.None && guide.orderProfile.defendedTower >= 0;
		}

		public bool IsBlocking()
		{
			return IsIt() && !guide.isMoving;
		}
	}
}
