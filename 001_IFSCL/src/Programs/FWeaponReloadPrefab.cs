/*
 * An empty content class typed for PrgWeaponReload, with no members of its own.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Playables;
using TMPro;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	public class FWeaponReloadPrefab : FContentPrefab<PrgWeaponReload>
	{

	}

}
