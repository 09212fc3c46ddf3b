using System;

namespace IFSCL.UI
{
	/// <summary>
	/// Picks the mouse cursor shown from the current state.
	/// </summary>
	public static class CursorManager
	{
		public static void Check()
		{
			throw new NotImplementedException("CursorManager.Check");
		}
	}
}
