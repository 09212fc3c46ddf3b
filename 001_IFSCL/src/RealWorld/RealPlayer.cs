/*
 * Holds the player's real-world location, played unit and costume. Both teleports go through
 * SetLocationProperties, which records the location, sets the elevator flag and passes the
 * location to the played unit. OnInsideRoomReloaded later uses that recorded location to tell the
 * room's loaded manager the player entered.
 */
using System;
using UnityEngine;

namespace IFSCL.RealWorld
{
	/// <summary>
	/// The player in the real world: where it stands, which unit it plays and how it is dressed.
	/// </summary>
	public class RealPlayer : MonoBehaviour
	{
		public static RealPlayer instance;

		public RealUnit playedUnit;
		public bool isInsideElevator;

		LocationProperty location;
		CostumeType costume;

		void Awake()
		{
			instance = this;
		}

		public void TeleportTo(LocationProperty location, FadeType fadeType = FadeType.None)
		{
			SetLocationProperties(location);
		}

		public void TeleportOnPupitre(PupitreType pupitreType)
		{
			SetLocationProperties(LocationProperty.Pupitre);
			if (CameraBrain.instance != null)
				CameraBrain.instance.SwitchPupitreCam(pupitreType);
		}

		public void SetLocationProperties(LocationProperty location)
		{
			this.location = location;
			// Recomputed on each location change, so any move out of the elevator clears it.
			isInsideElevator = location == LocationProperty.ELEVATOR;
			if (playedUnit != null)
				playedUnit.SetLocationProperty(location);
		}

		public void OnInsideRoomReloaded()
		{
			LocManager loc = LocManager.GetInLoadedList(location);
			if (loc != null)
				loc.OnPlayerEnter();
		}

		public void SetCostume(CharacterBase character, CostumeType costumeType)
		{
			costume = costumeType;
			GetCharacterModel().character = character;
		}

		public CharacterModel GetCharacterModel()
		{
			// Includes inactive children; when none is found a model is added here, so SetCostume
			// has one to write to.
			CharacterModel model = GetComponentInChildren<CharacterModel>(true);
			if (model == null)
				model = gameObject.AddComponent<CharacterModel>();
			return model;
		}
	}
}
