/*
 * Sets Unity's time scale: 1 runs at normal speed, 0 pauses.
 */
using System;

namespace IFSCL.Programs
{
	/// <summary>
	/// Game speed.
	/// </summary>
	public static class GameSpeedControl
	{
		public static void AdjustSpeedFromCode(float speed)
		{
			UnityEngine.Time.timeScale = speed;
		}
	}
}
