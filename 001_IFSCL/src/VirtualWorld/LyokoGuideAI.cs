using System;

namespace IFSCL.VirtualWorld
{
	public class LyokoGuideAI
	{
		public void SetCanMove(bool _canMove)
		{
			throw new NotImplementedException("LyokoGuideAI.SetCanMove");
		}
	}
}
