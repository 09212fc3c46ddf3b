using System;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// What an unconscious warrior's com card says about them.
	/// </summary>
	public class ConscienceProfile
	{
		internal LyokoGuerrier lg;

		public string GetComCardMsg()
		{
			return lg != null && lg.IsUnconscious() ? MSG.GetWord("state_inconscient") : "";
		}
	}
}
