using System;

namespace IFSCL.VirtualWorld
{
	public class RvoController
	{
		public bool locked;

		public bool HasGravity()
		{
			throw new NotImplementedException("RvoController.HasGravity");
		}

		public float GetFloorDistance()
		{
			throw new NotImplementedException("RvoController.GetFloorDistance");
		}
	}
}
