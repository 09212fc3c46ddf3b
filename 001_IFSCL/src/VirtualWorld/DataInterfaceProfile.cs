using System;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// A being at a tower's (or Carthage's) data interface, and what it does there.
	/// </summary>
	public class DataInterfaceProfile
	{
		public ActionInterface currentAction;

		internal LyokoGuide guide;
		internal bool atInterface;

		public void AgirInterface(ActionInterface _action)
		{
			if (!atInterface) ApproachInterface();
			currentAction = _action;
		}

		public void ApproachInterface()
		{
			atInterface = true;
			if (guide != null && !guide.inTour && guide.GetTerritoire() != VarG.carthage) guide.towerProfile.GetInside(true);
			// Up in a tower, the warrior is handed on to the supercomputer's tower data interface.
			if (guide != null && guide.upTour)
			{
				PrgTowerDataInterface _window = ProgramsF.GetAByOS<PrgTowerDataInterface>(OSTarget.MainPC_1);
				_window.SetDataInterface(Tour.GetByUnivID(guide.UnivIDAccessibleTower).dataInterface);
				_window.SetCurrentUser(guide);
				_window.Execution();
			}
		}

		public void ReculerInterface(bool _direct = false, bool _manual = false)
		{
			CancelAction(_direct, _manual);
			atInterface = false;
		}

		public void CancelAction(bool _direct = false, bool _manual = false)
		{
			currentAction = default(ActionInterface);
			PrgTowerDataInterface _window = ProgramsF.GetAByOS<PrgTowerDataInterface>(OSTarget.MainPC_1, true);
			if (_window != null && guide != null && _window.currentUser == guide) _window.SetCurrentUser(null);
		}
	}
}
