using System;
using UnityEngine;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	public static class NoVirtZone
	{
		public static bool IsInNoVirt(Vector3 _position, Territoire _territoire, NoVirtTowerFilter _filter = NoVirtTowerFilter.WITH_AND_WITHOUT_SKIDBLADNIR_DETECTED)
		{
			throw new NotImplementedException("NoVirtZone.IsInNoVirt");
		}
	}
}
