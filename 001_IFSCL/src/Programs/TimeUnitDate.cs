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
		internal TimeUnitType unit;

		/// <summary>
		/// The calendar's date moved by that many of its current time units.
		/// </summary>
		public static TimeUnitDate CreateFromABSTRACT(int _unitsOffset)
		{
			TimeUnitType unit = TimeManager.ABSTRACT_TIME.GetCurrentUnit();
			return new TimeUnitDate
			{
				dateTime = TimeManager.AddUnits(TimeManager.ABSTRACT_TIME.dateTime, unit, _unitsOffset),
				unit = unit,
				hasBeenSetOnce = true
			};
		}

		public TimeUnitType GetCurrentUnit() => unit;
	}
}
