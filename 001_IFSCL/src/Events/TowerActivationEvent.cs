using System;
using System.Collections.Generic;
using LyokoAPI.VirtualStructures;

namespace LyokoAPI.Events
{
	/// <summary>
	/// Tells the API's listeners that a tower was found activated.
	/// </summary>
	public static class TowerActivationEvent
	{
		internal static readonly List<(APITower tower, APIActivator activator)> raised = new List<(APITower, APIActivator)>();

		public static void Call(APITower _tower, APIActivator _activator)
		{
			raised.Add((_tower, _activator));
		}
	}
}
