/*
 * Holds three sonar display flags, available, battle in progress and recon, each set as passed to
 * its setter.
 */
using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class SonarDisplay : MonoBehaviour
	{
		internal bool available;
		internal bool battleInProgress;
		internal bool recon;

		public void SetAvailable(bool onOff)
		{
			available = onOff;
		}

		public void SetBattleInProgress(bool inBattle, bool direct)
		{
			battleInProgress = inBattle;
		}

		public void SetRecon(bool inRecon)
		{
			recon = inRecon;
		}
	}
}
