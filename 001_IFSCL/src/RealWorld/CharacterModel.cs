using System;
using UnityEngine;

namespace IFSCL.RealWorld
{
	/// <summary>
	/// The 3D model the real-world player is shown with.
	/// </summary>
	public class CharacterModel : MonoBehaviour
	{
		public CharacterBase character;

		public CharacterBase GetCharaBaseString()
		{
			return character;
		}
	}
}
