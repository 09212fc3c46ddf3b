using System;
using UnityEngine;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	/// <summary>
	/// The zone of a battle on the map, with its sign shown while allies are in it.
	/// </summary>
	public class BattleZone : MonoBehaviour
	{
		public IPrgCombat AC;
		public bool showSign;

		internal int alliesCount;

		public void OnAlliesCountUpdated(int _alliesCount)
		{
			alliesCount = _alliesCount;
			showSign = _alliesCount > 0;
		}
	}
}
