/*
 * Supersonar statuses in declared order; empty is the zero default, and the list ends with failed
 * and succeded.
 */
using UnityEngine;
using Beebyte.Obfuscator;
using Sirenix.OdinInspector;
using Sirenix.Serialization;

namespace IFSCL.Programs
{
	public enum SupersonarStatus
    {
		empty,
		waitToLaunch,
		researching,
		failed,
		succeded
	}
}
