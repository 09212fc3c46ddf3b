using System;
using IFSCL.UI;

namespace IFSCL.Programs
{
	/// <summary>
	/// A delay counted in time units of the game's calendar, with its end date.
	/// </summary>
	public class TimeUnitDateManager
	{
		public RttpResponse rttpResponse;
		public TimeUnitDate timeUnitDate = new TimeUnitDate();

		public TimeUnitDateManager(RttpResponse _rttpResponse = default)
		{
			rttpResponse = _rttpResponse;
		}

		public void Set(int _units, AgendaTimeMarkerType _marker, string _info = "") => throw new NotImplementedException("TimeUnitDateManager.Set");
		public void DESACTIVER() => throw new NotImplementedException("TimeUnitDateManager.DESACTIVER");
		public bool IsRUNNING() => throw new NotImplementedException("TimeUnitDateManager.IsRUNNING");
		public bool IsOVER() => throw new NotImplementedException("TimeUnitDateManager.IsOVER");
		public DateTime GetDateTime() => throw new NotImplementedException("TimeUnitDateManager.GetDateTime");
		public TimeUnitDateSubSaveData GenerateSave() => throw new NotImplementedException("TimeUnitDateManager.GenerateSave");
		public void LoadFrom_Savegame(TimeUnitDateSubSaveData _data) => throw new NotImplementedException("TimeUnitDateManager.LoadFrom_Savegame");
	}
}
