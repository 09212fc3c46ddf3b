using System;
using UnityEngine;

namespace IFSCL.AbstractWorld
{
	/// <summary>
	/// Swaps the 3D model shown for a warrior to the character and costume asked.
	/// </summary>
	public class Lg3dSwap : MonoBehaviour
	{
		internal CharacterBase character;
		internal CostumeType costume;
		internal bool materCode;
		internal Material materialA;
		internal Material materialB;

		public void SetCharacterModel(CharacterBase _character, CostumeType _costume, Material _materialA = null, Material _materialB = null)
		{
			character = _character;
			costume = _costume;
			materialA = _materialA;
			materialB = _materialB;
			materCode = false;
		}

		public void SetMaterCodeModel(CostumeType _costume)
		{
			costume = _costume;
			materCode = true;
		}
	}
}
