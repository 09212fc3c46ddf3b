using System;

namespace IFSCL.Programs
{
	/// <summary>
	/// The saved form of a MainTimer.
	/// </summary>
	[Serializable]
	public class MainTimerSubSaveData
	{
		public float remaining;
		public bool running;
		public bool paused;
	}
}
