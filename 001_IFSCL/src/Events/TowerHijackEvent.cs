using System;
using System.Collections.Generic;
using LyokoAPI.VirtualStructures;

namespace LyokoAPI.Events
{
	/// <summary>
	/// Tells the API's listeners that a tower changed hands.
	/// </summary>
	public static class TowerHijackEvent
	{
		internal static readonly List<(APITower tower, APIActivator previous, APIActivator next)> raised = new List<(APITower, APIActivator, APIActivator)>();

		public static void Call(APITower _tower, APIActivator _previous, APIActivator _new)
		{
			raised.Add((_tower, _previous, _new));
		}
	}
}
