using System;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// A character kneeling (down on Earth, hurt or sick) until helped up.
	/// </summary>
	public class KneelProfile
	{
		internal bool kneeling;

		public void UnKneel()
		{
			kneeling = false;
		}
	}
}
