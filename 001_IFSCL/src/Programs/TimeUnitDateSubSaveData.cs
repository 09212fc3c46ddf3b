using System;
using IFSCL.UI;

namespace IFSCL.Programs
{
	/// <summary>
	/// The saved form of a TimeUnitDateManager.
	/// </summary>
	[Serializable]
	public class TimeUnitDateSubSaveData
	{
		public long dateTicks;
		public TimeUnitType unit;
		public bool hasBeenSetOnce;
		public AgendaTimeMarkerType marker;
		public string info;
		public bool active;
	}
}
