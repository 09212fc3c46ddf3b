using System;
using UnityEngine;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	public class BattleZone : MonoBehaviour
	{
		public IPrgCombat AC;
		public bool showSign;

		public void OnAlliesCountUpdated(int _alliesCount)
		{
			throw new NotImplementedException("BattleZone.OnAlliesCountUpdated");
		}
	}
}
