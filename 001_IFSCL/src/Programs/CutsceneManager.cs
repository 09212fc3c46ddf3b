using System;
using UnityEngine.Playables;

namespace IFSCL.Programs
{
	/// <summary>
	/// The cutscene being played, if any.
	/// </summary>
	public static class CutsceneManager
	{
		static PlayableDirector current;

		public static bool IsPlayingCutscene()
		{
			return current != null && current.state == PlayState.Playing;
		}

		/// <summary>
		/// Stops the cutscene being played.
		/// </summary>
		public static void SkipOrEndCurrent(bool direct, bool withFade, bool fromPlayer)
		{
			if (current == null) return;
			current.Stop();
			current = null;
		}
	}
}
