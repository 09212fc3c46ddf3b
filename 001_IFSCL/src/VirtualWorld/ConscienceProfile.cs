using System;

namespace IFSCL.VirtualWorld
{
	public class ConscienceProfile
	{
		public string GetComCardMsg()
		{
			throw new NotImplementedException("ConscienceProfile.GetComCardMsg");
		}
	}
}
