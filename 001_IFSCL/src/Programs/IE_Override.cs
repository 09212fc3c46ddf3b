using System;
using IFSCL.RealWorld;

namespace IFSCL.Programs
{
	/// <summary>
	/// Overrides of interactive element actions by program commands.
	/// </summary>
	public static class IE_Override
	{
		/// <summary> The interactive elements whose program commands the story overrides. </summary>
		public static readonly System.Collections.Generic.HashSet<string> blockingUUIDs = new System.Collections.Generic.HashSet<string>();

		public static bool CancelIfProgramCommandsBlock(string _uuid, InteractiveElement _ie)
		{
			return blockingUUIDs.Contains(_uuid);
		}
	}
}
