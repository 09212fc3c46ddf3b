/*
 * Sets a character model, falling back for each missing material to the first or second entry of
 * mats, or to null.
 */
using System;
using IFSCL.AbstractWorld;
using UnityEngine;

namespace IFSCL.Programs
{
	public static class SwapLG_WithMaterMats
	{
		public static void DO(Lg3dSwap lgSwapper, CharacterBase character, CostumeType costume, Material materialA, Material materialB, Material[] mats)
		{
			lgSwapper.SetCharacterModel(character, costume, materialA ?? (mats.Length > 0 ? mats[0] : null), materialB ?? (mats.Length > 1 ? mats[1] : null));
		}
	}
}
