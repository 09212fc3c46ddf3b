/*
 * Keeps a private static list of networks that only GetByOS adds to, creating an OFFLINE one for
 * an OS not yet listed, so each OS has at most one network there. Modules are found by type or by
 * name, and state changes notify ProgramsBridge handlers when set.
 */
using System;
using System.Linq;

namespace IFSCL.Programs.TryoN
{
	public class TryoNetwork
	{
		static readonly System.Collections.Generic.List<TryoNetwork> liste = new System.Collections.Generic.List<TryoNetwork>();
		public TryoNetModule[] modules = new TryoNetModule[0];
		public OSTarget osTarget;
		public CdContentType cdContentType;
		public TryoNetState state;

		public static TryoNetwork GetByCdContentType(CdContentType contentType)
		{
			// none never matches, even when asked for.
			return liste.FirstOrDefault(n => n.cdContentType != CdContentType.none && n.cdContentType == contentType);
		}

		public static TryoNetwork GetByOS(OSTarget osTarget)
		{
			TryoNetwork found = liste.FirstOrDefault(n => n.osTarget == osTarget);
			if (found == null)
			{
				found = new TryoNetwork { osTarget = osTarget, state = TryoNetState.OFFLINE };
				liste.Add(found);
			}
			return found;
		}

		public TryoNetModule GetModule(TryoNetModuleType moduleType)
		{
			return modules.FirstOrDefault(m => m.moduleType == moduleType);
		}

		public TryoNetModule GetModuleOfName(string _nom, bool canBeNull)
		{
			// Matches the translated name or the type name.
			TryoNetModule found = modules.FirstOrDefault(m => m.nomTraduit == _nom || m.moduleType.ToString() == _nom);
			if (found == null && !canBeNull)
			{
				Debug.LogError("TryoNetModule not found: " + _nom);
			}
			return found;
		}

		public void SetState(TryoNetState _state, bool direct)
		{
			state = _state;
			ProgramsBridge.tryoNetPcrOnNetworkStateChanged?.Invoke(direct);
		}

		public bool TryReconnect(PrgTryoNet prg)
		{
			// True when every module is Alive, and also when there are no modules.
			return modules.All(m => m.state == TryoNetState.Alive);
		}

		public void ResolveAll(bool direct)
		{
			// Modules are revived and notified before the network goes ONLINE.
			foreach (TryoNetModule m in modules)
			{
				m.SetState(TryoNetState.Alive, direct);
			}
			SetState(TryoNetState.ONLINE, direct);
		}
	}
}
