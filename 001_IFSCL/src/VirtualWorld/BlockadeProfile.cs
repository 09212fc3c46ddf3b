using System;

namespace IFSCL.VirtualWorld
{
	public class BlockadeProfile
	{
		public bool IsIt()
		{
			throw new NotImplementedException("BlockadeProfile.IsIt");
		}

		public bool IsBlocking()
		{
			throw new NotImplementedException("BlockadeProfile.IsBlocking");
		}
	}
}
