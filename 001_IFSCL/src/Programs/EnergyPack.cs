using UnityEngine;
using IFSCL.Lyoko.ActiveTechno;
using IFSCL.Lyoko.ActiveTechno.Transport;
using IFSCL.Lyoko;
using IFSCL.Manager;
using Beebyte.Obfuscator;
using Sirenix.OdinInspector;
using IFSCL.SaveLoadSystem;
using Sirenix.Serialization;

namespace IFSCL.Programs
{
    [Skip]
    public enum EnergyTransmitMode
    {
	    solo,
	    combine
    }
    
	/// <summary>
	/// Kind of object that receives the transmitted energy.
	/// </summary>
	public enum EnergyTargetType
	{
		tower,
		skidbladnir
	}
}
