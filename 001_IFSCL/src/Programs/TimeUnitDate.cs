using System;

namespace IFSCL.Programs
{
	/// <summary>
	/// A date of the game's calendar, at a time unit.
	/// </summary>
	public class TimeUnitDate
	{
		public DateTime dateTime;
		public bool hasBeenSetOnce;

		public static TimeUnitDate CreateFromABSTRACT(int _unitsOffset) => throw new NotImplementedException("TimeUnitDate.CreateFromABSTRACT");

		public TimeUnitType GetCurrentUnit() => throw new NotImplementedException("TimeUnitDate.GetCurrentUnit");
	}
}
