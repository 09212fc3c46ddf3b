using UnityEngine;
using IFSCL.Lyoko;
using IFSCL.Lyoko.ActiveTechno;
using IFSCL.Manager;
using IFSCL.Language;
using IFSCL.Utility;
using Beebyte.Obfuscator;
using Sirenix.OdinInspector;
using IFSCL.Core.Programs;
using IFSCL.SaveLoadSystem;
using Sirenix.Serialization;

namespace IFSCL.Programs
{
	/// <summary>
	/// Supersonar search lifecycle, which ends in failed or succeded.
	/// </summary>
	public enum SupersonarStatus
    {
		empty,
		waitToLaunch,
		researching,
		failed,
		succeded
	}
}
