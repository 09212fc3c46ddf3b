using System;
using UnityEngine;

namespace IFSCL.VirtualWorld
{
	public class CrdUtils
	{
		public Vector3 GetPosToVirt()
		{
			throw new NotImplementedException("CrdUtils.GetPosToVirt");
		}
	}
}
