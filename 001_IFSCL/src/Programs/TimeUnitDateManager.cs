using System;
using IFSCL.UI;

namespace IFSCL.Programs
{
	/// <summary>
	/// A delay counted in time units of the game's calendar, with its end date: it runs until the
	/// calendar reaches that date, then it is over until it is turned off.
	/// </summary>
	public class TimeUnitDateManager
	{
		public RttpResponse rttpResponse;
		public TimeUnitDate timeUnitDate = new TimeUnitDate();
		public AgendaTimeMarkerType marker;
		public string info = "";
		bool active;

		public TimeUnitDateManager(RttpResponse _rttpResponse = default)
		{
			rttpResponse = _rttpResponse;
		}

		public void Set(int _units, AgendaTimeMarkerType _marker, string _info = "")
		{
			timeUnitDate = TimeUnitDate.CreateFromABSTRACT(_units);
			marker = _marker;
			info = _info;
			active = true;
		}

		public void DESACTIVER() => active = false;
		public bool IsRUNNING() => active && TimeManager.ABSTRACT_TIME.dateTime < timeUnitDate.dateTime;
		public bool IsOVER() => active && TimeManager.ABSTRACT_TIME.dateTime >= timeUnitDate.dateTime;
		public DateTime GetDateTime() => timeUnitDate.dateTime;

		public TimeUnitDateSubSaveData GenerateSave()
		{
			return new TimeUnitDateSubSaveData
			{
				dateTicks = timeUnitDate.dateTime.Ticks,
				unit = timeUnitDate.unit,
				hasBeenSetOnce = timeUnitDate.hasBeenSetOnce,
				marker = marker,
				info = info,
				active = active
			};
		}

		public void LoadFrom_Savegame(TimeUnitDateSubSaveData _data)
		{
			timeUnitDate = new TimeUnitDate { dateTime = new DateTime(_data.dateTicks), unit = _data.unit, hasBeenSetOnce = _data.hasBeenSetOnce };
			marker = _data.marker;
			info = _data.info;
			active = _data.active;
		}
	}
}
