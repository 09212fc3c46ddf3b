/*
 * Macro code overlay types: basic, compilation or merge; basic is the zero default.
 */
using Beebyte.Obfuscator;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Sirenix.OdinInspector;
using Sirenix.Serialization;

namespace IFSCL.Programs.Simulation
{
    public enum MacroCodeOverlayType
    {
	    basic,
	    compilation,
	    merge
    }
}
