using UnityEngine;

namespace IFSCL.Database
{
	/// <summary>
	/// The layer masks of the game's raycasts.
	/// </summary>
	public static class LayerMaskParameterList
	{
		public static LayerMask GetVmapTerritoireMask() => 1 << LayerMask.NameToLayer("VmapTerritoire");
	}
}
