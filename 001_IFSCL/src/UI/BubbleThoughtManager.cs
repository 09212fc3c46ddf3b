using System;

namespace IFSCL.UI
{
	/// <summary>
	/// The thought bubbles of the game.
	/// </summary>
	public static class BubbleThoughtManager
	{
		public static void Call(BubbleT _bubble, string _key = "", string _prefix = "", string _suffix = "", string _extra = "", bool _withSound = true) => throw new NotImplementedException("BubbleThoughtManager.Call");
	}
}
