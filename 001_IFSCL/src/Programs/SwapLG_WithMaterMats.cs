using System;
using IFSCL.AbstractWorld;
using UnityEngine;

namespace IFSCL.Programs
{
	public static class SwapLG_WithMaterMats
	{
		public static void DO(Lg3dSwap lgSwapper, CharacterBase character, CostumeType costume, Material materialA, Material materialB, Material[] mats)
		{
			throw new NotImplementedException("SwapLG_WithMaterMats.DO");
		}
	}
}
