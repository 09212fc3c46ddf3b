using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class SonarDisplay : MonoBehaviour
	{
		public void SetAvailable(bool onOff)
		{
			throw new NotImplementedException("SonarDisplay.SetAvailable");
		}

		public void SetBattleInProgress(bool inBattle, bool direct)
		{
			throw new NotImplementedException("SonarDisplay.SetBattleInProgress");
		}

		public void SetRecon(bool inRecon)
		{
			throw new NotImplementedException("SonarDisplay.SetRecon");
		}
	}
}
