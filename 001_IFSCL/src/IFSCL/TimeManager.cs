using System;

namespace IFSCL
{
	/// <summary>
	/// The game's own calendar (ABSTRACT_TIME), told in time units.
	/// </summary>
	public class TimeManager
	{
		public static float GetCurrentTime() => throw new NotImplementedException("TimeManager.GetCurrentTime");

		public static void Set(int _year, int _month, int _day, TimeUnitType _unit)
		{
			ABSTRACT_TIME.dateTime = new DateTime(_year, _month, _day);
			ABSTRACT_TIME.currentUnit = _unit;
		}

		public static void SetNotYear(int _month, int _day, TimeUnitType _unit)
		{
			Set(ABSTRACT_TIME.dateTime.Year, _month, _day, _unit);
		}

		/// <summary>
		/// The date of the game and the time unit it is at.
		/// </summary>
		public static class ABSTRACT_TIME
		{
			public static DateTime dateTime;
			internal static TimeUnitType currentUnit;

			public static TimeUnitType GetCurrentUnit()
			{
				return currentUnit;
			}

			public static void RemoveTimeUnits(int _units) => throw new NotImplementedException("TimeManager.ABSTRACT_TIME.RemoveTimeUnits");
		}
	}
}
