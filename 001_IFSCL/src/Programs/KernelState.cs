/*
 * Kernel update progress: none, updating, then completingUpdate; none is the zero default.
 */
using UnityEngine;
using Beebyte.Obfuscator;
using TMPro;
using Sirenix.OdinInspector;
using UnityEngine.UI;
using Sirenix.Serialization;

namespace IFSCL.Programs
{
    public enum KernelState
    {
	    none,
	    updating,
	    completingUpdate
    }
}
