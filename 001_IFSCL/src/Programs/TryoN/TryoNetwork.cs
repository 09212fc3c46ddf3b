using System;
using System.Linq;

namespace IFSCL.Programs.TryoN
{
	public class TryoNetwork
	{
		public TryoNetModule[] modules = new TryoNetModule[0];
		public TryoNetState state;

		public static TryoNetwork GetByCdContentType(CdContentType contentType)
		{
			throw new NotImplementedException("TryoNetwork.GetByCdContentType");
		}

		public static TryoNetwork GetByOS(OSTarget osTarget)
		{
			throw new NotImplementedException("TryoNetwork.GetByOS");
		}

		public TryoNetModule GetModule(TryoNetModuleType moduleType)
		{
			return modules.FirstOrDefault(m => m.moduleType == moduleType);
		}

		public TryoNetModule GetModuleOfName(string _nom, bool canBeNull)
		{
			throw new NotImplementedException("TryoNetwork.GetModuleOfName");
		}

		public void SetState(TryoNetState _state, bool direct)
		{
			throw new NotImplementedException("TryoNetwork.SetState");
		}

		public bool TryReconnect(PrgTryoNet prg)
		{
			throw new NotImplementedException("TryoNetwork.TryReconnect");
		}

		public void ResolveAll(bool direct)
		{
			throw new NotImplementedException("TryoNetwork.ResolveAll");
		}
	}
}
