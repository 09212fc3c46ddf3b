using System;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// The game's own calendar (ABSTRACT_TIME), told in time units.
	/// </summary>
	public class TimeManager
	{
		/// <summary>
		/// The whole seconds of play.
		/// </summary>
		public static float GetCurrentTime() => Mathf.Floor(Time.time);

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
		/// The date that many time units of that kind after (or before) the date.
		/// </summary>
		internal static DateTime AddUnits(DateTime _date, TimeUnitType _unit, int _units)
		{
			switch (_unit)
			{
				case TimeUnitType.Minute: return _date.AddMinutes(_units);
				case TimeUnitType.Hour: return _date.AddHours(_units);
				default: return _date.AddDays(_units);
			}
		}

		/// <summary>
		/// The date of the game and the time unit it is at.
		/// </summary>
		public static class ABSTRACT_TIME
		{
			public static DateTime dateTime = new DateTime(2004, 10, 10);
			internal static TimeUnitType currentUnit = TimeUnitType.Hour;

			public static TimeUnitType GetCurrentUnit()
			{
				return currentUnit;
			}

			public static void RemoveTimeUnits(int _units)
			{
				dateTime = AddUnits(dateTime, currentUnit, -_units);
			}

			internal static void AddTimeUnits(int _units)
			{
				dateTime = AddUnits(dateTime, currentUnit, _units);
			}
		}
	}
}
