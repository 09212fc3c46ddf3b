using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public static class CarthageAppearPointElement
	{
		public static GameObject Get_VehicleAppearPoint(bool _b)
		{
			throw new NotImplementedException("CarthageAppearPointElement.Get_VehicleAppearPoint");
		}
	}
}
