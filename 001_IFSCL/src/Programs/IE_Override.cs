using System;
using IFSCL.RealWorld;

namespace IFSCL.Programs
{
	/// <summary>
	/// Overrides of interactive element actions by program commands.
	/// </summary>
	public static class IE_Override
	{
		public static bool CancelIfProgramCommandsBlock(string _uuid, InteractiveElement _ie)
		{
			throw new NotImplementedException("IE_Override.CancelIfProgramCommandsBlock");
		}
	}
}
