using System;
using LyokoAPI.VirtualStructures;

namespace LyokoAPI.Events
{
	public static class TowerActivationEvent
	{
		public static void Call(APITower _tower, APIActivator _activator)
		{
			throw new NotImplementedException("TowerActivationEvent.Call");
		}
	}
}
