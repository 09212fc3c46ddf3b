using System;
using System.Globalization;

namespace IFSCL.Programs
{
	/// <summary>
	/// Translated names of the calendar's days and time units, in the language of the texts.
	/// </summary>
	public static class TimeManagerUtilities
	{
		public static string GetDayName_Translation(DateTime _date) => CultureInfo.GetCultureInfo(VarG.langage).DateTimeFormat.GetDayName(_date.DayOfWeek);

		/// <summary>
		/// The unit's word; its short form is the word of the same key ending in SHORT.
		/// </summary>
		public static string GetTimeUnit_Translation(TimeUnitType _unit, bool _long) => MSG.GetWord(_unit.ToString().ToLower() + (_long ? "" : "SHORT"));
	}
}
