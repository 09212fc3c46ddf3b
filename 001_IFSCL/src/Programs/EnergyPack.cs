/*
 * Defines the energy transmit modes (solo, combine) and the target types (tower, skidbladnir); an
 * unset value of either enum reads as its first member.
 */
using UnityEngine;
using Beebyte.Obfuscator;
using Sirenix.OdinInspector;
using Sirenix.Serialization;

namespace IFSCL.Programs
{
    [Skip]
    public enum EnergyTransmitMode
    {
	    solo,
	    combine
    }
    
	public enum EnergyTargetType
	{
		tower,
		skidbladnir
	}
}
