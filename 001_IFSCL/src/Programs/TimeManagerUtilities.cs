using System;

namespace IFSCL.Programs
{
	/// <summary>
	/// Translated names of the calendar's days and time units.
	/// </summary>
	public static class TimeManagerUtilities
	{
		public static string GetDayName_Translation(DateTime _date) => throw new NotImplementedException("TimeManagerUtilities.GetDayName_Translation");
		public static string GetTimeUnit_Translation(TimeUnitType _unit, bool _long) => throw new NotImplementedException("TimeManagerUtilities.GetTimeUnit_Translation");
	}
}
