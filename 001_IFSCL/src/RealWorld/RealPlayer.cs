using System;
using UnityEngine;

namespace IFSCL.RealWorld
{
	public class RealPlayer : MonoBehaviour
	{
		public static RealPlayer instance;

		public RealUnit playedUnit;
		public bool isInsideElevator;

		void Awake()
		{
			instance = this;
		}

		public void TeleportTo(LocationProperty location, FadeType fadeType = FadeType.None)
		{
			throw new NotImplementedException("RealPlayer.TeleportTo");
		}

		public void TeleportOnPupitre(PupitreType pupitreType)
		{
			throw new NotImplementedException("RealPlayer.TeleportOnPupitre");
		}

		public void SetLocationProperties(LocationProperty location)
		{
			throw new NotImplementedException("RealPlayer.SetLocationProperties");
		}

		public void OnInsideRoomReloaded()
		{
			throw new NotImplementedException("RealPlayer.OnInsideRoomReloaded");
		}

		public void SetCostume(CharacterBase character, CostumeType costumeType)
		{
			throw new NotImplementedException("RealPlayer.SetCostume");
		}

		public CharacterModel GetCharacterModel()
		{
			throw new NotImplementedException("RealPlayer.GetCharacterModel");
		}
	}
}
