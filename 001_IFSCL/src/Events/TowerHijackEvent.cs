using System;
using LyokoAPI.VirtualStructures;

namespace LyokoAPI.Events
{
	public static class TowerHijackEvent
	{
		public static void Call(APITower _tower, APIActivator _previous, APIActivator _new)
		{
			throw new NotImplementedException("TowerHijackEvent.Call");
		}
	}
}
