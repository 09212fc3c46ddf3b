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

		public void ReculerInterface(bool _b0, bool _b1)
		{
			throw new NotImplementedException("DataInterfaceProfile.ReculerInterface");
		}

		public void CancelAction(bool _b0, bool _b1)
		{
			throw new NotImplementedException("DataInterfaceProfile.CancelAction");
		}
	}
}
