/*
 * Content prefab bound to the macro code debugger program; declares no members of its own.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using IFSCL.RealWorld;
using IFSCL.RealWorld.Inventory;
using IFSCL.UI;
using DG.Tweening;
using IFSCL.AbstractWorld;

namespace IFSCL.Programs
{
    public class FMacroCodeDebuggerPrefab : FContentPrefab<PrgMacroCodeDebugger>
	{

	}
}
