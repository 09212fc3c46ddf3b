using System;
using UnityEngine;

namespace IFSCL.VirtualWorld
{
	public class TeleportProfile
	{
		public void ToPosDirect(Territoire _territoire, Tour _tour, Vector3 _localPos = default, bool _b0 = false, bool _b1 = false)
		{
			throw new NotImplementedException("TeleportProfile.ToPosDirect");
		}

		public void ToSurfaceDirect(Territoire _territoire, Vector3 _position, bool _b)
		{
			throw new NotImplementedException("TeleportProfile.ToSurfaceDirect");
		}
	}
}
