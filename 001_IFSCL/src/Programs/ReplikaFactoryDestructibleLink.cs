using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// A part of a replika's factory that can be destroyed, once the force field shielding it is
	/// down (its generator destroyed).
	/// </summary>
	public class ReplikaFactoryDestructibleLink : MonoBehaviour
	{
		public bool destroyed;
		public ForceFieldState forceFieldState;

		public bool TryDestroyAction(Action _onShielded)
		{
			bool _shielded = forceFieldState == ForceFieldState.activated && (VarG.replikaParam == null || !VarG.replikaParam.superc.hasDestroyedTowerGenerator);
			if (_shielded)
			{
				_onShielded?.Invoke();
				return false;
			}
			destroyed = true;
			return true;
		}
	}
}
