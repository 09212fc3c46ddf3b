/*
 * A module's type, password, name and state; SetState also notifies the ProgramsBridge handler
 * when one is set.
 */
using System;

namespace IFSCL.Programs.TryoN
{
	public class TryoNetModule
	{
		public TryoNetModuleType moduleType;
		public string password;
		public string nomTraduit;
		public TryoNetState state;

		public void SetState(TryoNetState _state, bool direct)
		{
			state = _state;
			ProgramsBridge.tryoNetPcrOnAnyModuleStateChangedIfOpen?.Invoke(moduleType, _state, direct);
		}
	}
}
