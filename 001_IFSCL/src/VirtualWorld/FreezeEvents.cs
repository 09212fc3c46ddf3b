using System;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// Raised when the virtual world freezes and when it resumes.
	/// </summary>
	public static class FreezeEvents
	{
		public static event Action OnFreezeEnabled;
		public static event Action OnFreezeDisabled;
	}
}
