using System;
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

		public static void OnVirtualShellConnect_ALL(Territoire coreSector)
		{
			throw new NotImplementedException("Generic_PrgTowerscan.OnVirtualShellConnect_ALL");
		}

		public static void OnVirtualShellClosed_ALL(Territoire coreSector)
		{
			throw new NotImplementedException("Generic_PrgTowerscan.OnVirtualShellClosed_ALL");
		}

		public virtual Tour GetScannedTower(bool _nullable = false)
		{
			return Tour.GetByUnivID(IDUniv_tour_aff, GetType(), _nullable);
		}

		public virtual void DisplayTower(int a, bool doAResearchBefore = false, Camp camp = Camp.NOIR)
		{
			throw new NotImplementedException("Generic_PrgTowerscan.DisplayTower");
		}

		public void DisplayTower(Tour tour, bool doAResearchBefore = false, Camp camp = Camp.NOIR)
		{
			DisplayTower(tour != null ? tour.inUniverseID : -1, doAResearchBefore, camp);
		}

		public void DisplayTowerCamp(Camp camp)
		{
			SearchTowerCamp(camp);
		}

		public virtual void SearchTowerCamp(Camp camp, bool doAResearchBefore = false)
		{
			throw new NotImplementedException("Generic_PrgTowerscan.SearchTowerCamp");
		}

		public void DisplayEmpty()
		{
			throw new NotImplementedException("Generic_PrgTowerscan.DisplayEmpty");
		}

		public virtual void Start_ScanTillFindAny()
		{
			throw new NotImplementedException("Generic_PrgTowerscan.Start_ScanTillFindAny");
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

		protected bool FilterPrograms()
		{
			throw new NotImplementedException("Generic_PrgTowerscan.FilterPrograms");
		}

		protected int FilterCarthageBlocked(int a)
		{
			throw new NotImplementedException("Generic_PrgTowerscan.FilterCarthageBlocked");
		}

		protected void ExecuteWithPreAlarm()
		{
			throw new NotImplementedException("Generic_PrgTowerscan.ExecuteWithPreAlarm");
		}

		protected void Desaff(bool direct)
		{
			throw new NotImplementedException("Generic_PrgTowerscan.Desaff");
		}

		protected APIActivator ApiGetActivatorFromCamp(Camp camp)
		{
			throw new NotImplementedException("Generic_PrgTowerscan.ApiGetActivatorFromCamp");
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
