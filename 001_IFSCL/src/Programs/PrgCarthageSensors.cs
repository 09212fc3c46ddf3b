using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// The sensors of Carthage's maze: a map whose camera the player may hold.
	/// </summary>
	public class PrgCarthageSensors : ProgramsF<FContentPrefab>
	{
		internal bool camLocked;

		public override void LockCamControl(bool _lock)
		{
			camLocked = _lock;
		}
	}
}
