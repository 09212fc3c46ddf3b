using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// The spots of Carthage where a vehicle appears: on the dome walkway, or in the core room.
	/// </summary>
	public static class CarthageAppearPointElement
	{
		internal static GameObject domeWalkway;
		internal static GameObject coreRoom;

		public static GameObject Get_VehicleAppearPoint(bool _inCoreRoom)
		{
			return _inCoreRoom ? coreRoom : domeWalkway;
		}
	}
}
