/*
 * Multi-agent states in declared order, from none through propagating; none has value zero, the
 * default of an unset field.
 */
using UnityEngine;
using Beebyte.Obfuscator;
using Sirenix.OdinInspector;
using Sirenix.Utilities;
using Sirenix.Serialization;

namespace IFSCL.Programs
{
    public enum MultiAgentState
    {
	    none,
	    transfering,
	    transfered,
	    scanning,
	    scanned,
	    virt,
	    propagating
    }
}
