/*
 * Sorts interface data into six named categories; None has value zero and is what an unset field
 * holds.
 */
using UnityEngine;
using Beebyte.Obfuscator;
using Sirenix.OdinInspector;
using Sirenix.Serialization;

namespace IFSCL.Programs
{
    public enum InterfaceDataCat
    {
	    None,
	    TransientDataCache,
	    RegularAccessTower,
	    ActivatedWayTower,
	    CarthageBridgeNexus,
	    WayTower,
	    CarthageTower
    }
}
