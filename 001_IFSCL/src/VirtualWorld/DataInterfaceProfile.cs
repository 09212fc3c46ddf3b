using System;

namespace IFSCL.VirtualWorld
{
	public class DataInterfaceProfile
	{
		public ActionInterface currentAction;

		public void AgirInterface(ActionInterface _action)
		{
			throw new NotImplementedException("DataInterfaceProfile.AgirInterface");
		}

		public void ApproachInterface()
		{
			throw new NotImplementedException("DataInterfaceProfile.ApproachInterface");
		}

		public void ReculerInterface(bool _b0 = false, bool _b1 = false)
		{
			throw new NotImplementedException("DataInterfaceProfile.ReculerInterface");
		}

		public void CancelAction(bool _direct = false, bool _b1 = false)
		{
			throw new NotImplementedException("DataInterfaceProfile.CancelAction");
		}
	}
}
