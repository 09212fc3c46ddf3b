using System;
using System.Linq;
using IFSCL.VirtualWorld;
using LyokoAPI.VirtualStructures;

namespace IFSCL.Programs
{
	/// <summary>
	/// Tower scan program (monoscan, superscan, ultrascan): the tower on display is kept by its
	/// universe id in IDUniv_tour_aff, -1 when none; a change of tower goes through a switch with
	/// a middle and an end.
	/// </summary>
	public abstract class Generic_PrgTowerscan : ProgramsF
	{
		public int IDUniv_tour_aff = -1;
		public bool isResearching;
		public Camera3D_Manager manager3D;

		/// <summary>
		/// The core sector's towers can be scanned again: every open tower scan refreshes what
		/// it shows.
		/// </summary>
		public static void OnVirtualShellConnect_ALL(Territoire coreSector)
		{
			foreach (Generic_PrgTowerscan _scan in GetListForLoadSave().OfType<Generic_PrgTowerscan>().Where(_p => _p.IsOpen()))
				_scan.UpdateEnergyzeBloc();
			ProgramsBridge.monoscanOnShellConnectedSC?.Invoke();
		}

		/// <summary>
		/// The core sector's towers can no longer be seen: a tower scan showing one of them is
		/// emptied.
		/// </summary>
		public static void OnVirtualShellClosed_ALL(Territoire coreSector)
		{
			foreach (Generic_PrgTowerscan _scan in GetListForLoadSave().OfType<Generic_PrgTowerscan>())
				if (_scan.GetScannedTower(true) != null && _scan.GetScannedTower(true).GetTerritoire() == coreSector)
					_scan.DisplayEmpty();
			ProgramsBridge.monoscanOnShellDisconnectedSC?.Invoke();
		}

		public virtual Tour GetScannedTower(bool _nullable = false)
		{
			return Tour.GetByUnivID(IDUniv_tour_aff, GetType(), _nullable);
		}

		/// <summary>
		/// Shows the tower of that universe id (-1 for none). A closed window keeps it and opens;
		/// an open one switches to it.
		/// </summary>
		public virtual void DisplayTower(int a, bool doAResearchBefore = false, Camp camp = Camp.NOIR)
		{
			if (!FilterPrograms()) return;
			a = FilterCarthageBlocked(a);
			if (!IsOpen())
			{
				if (!doAResearchBefore) IDUniv_tour_aff = a;
				if (a != -1) ExecuteWithPreAlarm();
				return;
			}
			IDUniv_tour_aff = a;
			Desaff(false);
		}

		public void DisplayTower(Tour tour, bool doAResearchBefore = false, Camp camp = Camp.NOIR)
		{
			DisplayTower(tour != null ? tour.inUniverseID : -1, doAResearchBefore, camp);
		}

		public void DisplayTowerCamp(Camp camp)
		{
			SearchTowerCamp(camp);
		}

		/// <summary>
		/// Shows the first tower that camp holds, if it can be detected.
		/// </summary>
		public virtual void SearchTowerCamp(Camp camp, bool doAResearchBefore = false)
		{
			Tour _t = Tour.IsThereActiveAnywhere(camp) ? Tour.ReturnActiveTowers(camp)[0] : null;
			if (_t != null && !_t.IsScanDetectable())
			{
				CompAnomaly(AnomalyString.noDetectableActiveTowers);
				_t = null;
			}
			DisplayTower(_t, doAResearchBefore, camp);
		}

		public void DisplayEmpty()
		{
			IDUniv_tour_aff = -1;
			if (IsOpen()) Desaff(false);
			else Execution(false);
		}

		/// <summary>
		/// Looks for any tower held, XANA's first, then Franz's, then the player's.
		/// </summary>
		public virtual void Start_ScanTillFindAny()
		{
			foreach (Camp _camp in new[] { Camp.xana, Camp.franz, Camp.jeremie })
			{
				if (Tour.IsThereActiveAnywhere(_camp) && Tour.ReturnActiveTowers(_camp)[0].IsScanDetectable())
				{
					DisplayTower(Tour.ReturnActiveTowers(_camp)[0], true, _camp);
					return;
				}
			}
			PrintState("noResultFound", MSGcolor.red);
		}

		public virtual void UpdateEnergyzeBloc()
		{
		}

		public void LocateScannedTower_OnVmap()
		{
			if (GetScannedTower(true) != null)
			{
				GetAByOS<PrgVirtualMap>(OSTarget.PUPITRE).StartResearch(CRDManager.C(GetScannedTower(false)));
			}
		}

		/// <summary>
		/// A tower scan shows towers only when installed, and not while the megascan holds the
		/// display.
		/// </summary>
		protected bool FilterPrograms()
		{
			if (!installed) return false;
			PrgMegascan _megascan = GetAByOS<PrgMegascan>(osTarget, true);
			return _megascan == null || !_megascan.IsOpen();
		}

		/// <summary>
		/// A tower of a core sector whose shell is not connected cannot be shown: -1 instead.
		/// </summary>
		protected int FilterCarthageBlocked(int a)
		{
			Tour _t = Tour.GetByUnivID(a, GetType(), true);
			if (_t != null && _t.GetTerritoire().isCoreSector && !_t.GetSuperc().IsShellConnected())
			{
				CompAnomalyString(AnomalyString.ShellOffline);
				return -1;
			}
			return a;
		}

		protected void ExecuteWithPreAlarm()
		{
			Execution(false);
		}

		/// <summary>
		/// Takes the tower shown off the display: the middle of the switch, and, unless direct,
		/// its end (the next tower shown).
		/// </summary>
		protected void Desaff(bool direct)
		{
			OnMiddleOfSwitch();
			if (!direct) OnDesaffEnd();
		}

		protected APIActivator ApiGetActivatorFromCamp(Camp camp)
		{
			return new APIActivator();
		}

		public virtual void OnDesaffEnd()
		{
		}

		public virtual void OnEndScan()
		{
		}

		public virtual void EndSwitch()
		{
			OnSwitchEnded();
		}

		protected virtual void OnMiddleOfSwitch()
		{
		}

		protected virtual void OnSwitchEnded()
		{
		}
	}
}
