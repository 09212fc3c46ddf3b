using IFSCL.Core.Programs;
using IFSCL.Lyoko.ActiveTechno;
using IFSCL.Lyoko.ActiveTechno.Transport;
using IFSCL.Lyoko;
using UnityEngine;
using IFSCL.Utility;
using Beebyte.Obfuscator;
using Sirenix.OdinInspector;
using IFSCL.Manager;
using IFSCL.SaveLoadSystem;
using Sirenix.Serialization;
using IFSCL.Language;

namespace IFSCL.Programs
{
    /// <summary>
    /// Category of interface data; None means no category is selected.
    /// </summary>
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
