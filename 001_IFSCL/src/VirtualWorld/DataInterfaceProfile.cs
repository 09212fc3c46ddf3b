using System;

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
		}

		public void ReculerInterface(bool _direct = false, bool _manual = false)
		{
			CancelAction(_direct, _manual);
			atInterface = false;
		}

		public void CancelAction(bool _direct = false, bool _manual = false)
		{
			currentAction = default(ActionInterface);
		}
	}
}
