using System;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// Whether a being may move on its own.
	/// </summary>
	public class LyokoGuideAI
	{
		internal LyokoGuide guide;
		internal bool canMove = true;

		public void SetCanMove(bool _canMove)
		{
			canMove = _canMove;
			if (!_canMove && guide != null) guide.StopMove();
		}
	}
}
