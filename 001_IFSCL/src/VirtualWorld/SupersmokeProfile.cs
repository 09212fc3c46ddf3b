using System;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// Whether the being is XANA's super smoke.
	/// </summary>
	public class SupersmokeProfile
	{
		internal LyokoGuide guide;
		internal bool isSmoke;

		public bool IsIt()
		{
			return isSmoke;
		}
	}
}
