using System;
using UnityEngine;

namespace IFSCL.AbstractWorld
{
	/// <summary>
	/// Swaps the 3D model shown for a warrior to the character and costume asked.
	/// </summary>
	public class Lg3dSwap : MonoBehaviour
	{
		public void SetCharacterModel(CharacterBase _character, CostumeType _costume, Material _materialA = null, Material _materialB = null)
		{
			throw new NotImplementedException("Lg3dSwap.SetCharacterModel");
		}

		public void SetMaterCodeModel(CostumeType _costume)
		{
			throw new NotImplementedException("Lg3dSwap.SetMaterCodeModel");
		}
	}
}
