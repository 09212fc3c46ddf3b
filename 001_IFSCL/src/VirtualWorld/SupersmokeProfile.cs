using System;

namespace IFSCL.VirtualWorld
{
	public class SupersmokeProfile
	{
		public bool IsIt()
		{
			throw new NotImplementedException("SupersmokeProfile.IsIt");
		}
	}
}
