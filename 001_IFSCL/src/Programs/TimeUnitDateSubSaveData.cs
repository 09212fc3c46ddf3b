using System;

namespace IFSCL.Programs
{
	/// <summary>
	/// The saved form of a TimeUnitDateManager.
	/// </summary>
	[Serializable]
	public class TimeUnitDateSubSaveData
	{
	}
}
