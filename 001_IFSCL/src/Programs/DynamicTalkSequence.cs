using System;

namespace IFSCL.Programs
{
	/// <summary>
	/// Talk sequences played during the game.
	/// </summary>
	public static class DynamicTalkSequence
	{
		public static bool isPlaying;

		public static bool IsPlaying()
		{
			return isPlaying;
		}
	}
}
