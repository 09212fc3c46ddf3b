/*
 * Stores the moment of the latest rewind each time RewindAll is called.
 */
using System;

namespace IFSCL.Programs
{
	public static class RewindableState
	{
		public static DateTime lastRewind;

		public static void RewindAll(DateTime dateTime)
		{
			lastRewind = dateTime;
		}
	}
}
