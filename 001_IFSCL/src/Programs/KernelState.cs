using UnityEngine;
using Beebyte.Obfuscator;
using TMPro;
using Sirenix.OdinInspector;
using IFSCL.Lyoko;
using IFSCL.Lyoko.Behaviour;
using IFSCL.Manager;
using IFSCL.Lyoko.ActiveTechno;
using UnityEngine.UI;
using Sirenix.Serialization;
using IFSCL.Language;

namespace IFSCL.Programs
{
    /// <summary>
    /// Kernel update phases; completingUpdate comes after updating and before the return to none.
    /// </summary>
    public enum KernelState
    {
	    none,
	    updating,
	    completingUpdate
    }
}
