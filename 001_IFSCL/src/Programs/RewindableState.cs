using System;

namespace IFSCL.Programs
{
	public static class RewindableState
	{
		public static void RewindAll(DateTime dateTime)
		{
			throw new NotImplementedException("RewindableState.RewindAll");
		}
	}
}
