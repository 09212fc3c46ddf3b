using System;
using IFSCL.VirtualWorld;
using UnityEngine;

namespace IFSCL.Programs
{
	public class VmapVfx : MonoBehaviour
	{
		public static VmapVfx Create(FxType fxType, Vector3 position, Territoire territoire, int layer, GameObject parent = null, string colorName = "")
		{
			throw new NotImplementedException("VmapVfx.Create");
		}

		public static void CheckAllEffectsVisibility()
		{
			throw new NotImplementedException("VmapVfx.CheckAllEffectsVisibility");
		}

		public void SetRotation(Quaternion rotation)
		{
			throw new NotImplementedException("VmapVfx.SetRotation");
		}
	}
}
