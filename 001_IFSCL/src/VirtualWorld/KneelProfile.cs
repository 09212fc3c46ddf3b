using System;

namespace IFSCL.VirtualWorld
{
	public class KneelProfile
	{
		public void UnKneel()
		{
			throw new NotImplementedException("KneelProfile.UnKneel");
		}
	}
}
