using System;
using System.Collections.Generic;
using System.Linq;

namespace IFSCL.Programs
{
	/// <summary>
	/// One action a factory element offers to the group leader: its button text (a Words key), the
	/// translation points (TEP) it costs and the characters it is restricted to.
	/// </summary>
	/// <remarks>
	/// The game's own table (an asset) is not in the first commit. The texts are the Words keys
	/// named after each action; the costs are small, as the points the anomaly gives back (4), and
	/// only the actions that change the factory cost anything.
	/// </remarks>
	[Serializable]
	public class RkInteractionREF
	{
		public RkInteractionType obj;
		public List<CharacterBase> restrictedCharas = new List<CharacterBase>();

		/// <summary>The Words key of the button's text; empty for no action.</summary>
		public string wordKey = "";

		/// <summary>The translation points the action costs.</summary>
		public int requiredTEP;

		static readonly List<RkInteractionREF> liste = new List<RkInteractionREF>
		{
			New(RkInteractionType.none, ""),
			New(RkInteractionType.OpenInterface, "interactAny"),
			New(RkInteractionType.OpenInterfacePhantom, "interactAny"),
			New(RkInteractionType.ChangeMapLayerUp, "takeStairsUp"),
			New(RkInteractionType.ChangeMapLayerDown, "takeStairsDown"),
			New(RkInteractionType.ChangeMapLayerUnic, "takeVents"),
			New(RkInteractionType.ChangeMapLayerUpElevator, "takeElevatorUp"),
			New(RkInteractionType.ChangeMapLayerDownLadder, "takeElevatorDown"),
			New(RkInteractionType.DestroyTranslationPoint, "destroy", 2),
			New(RkInteractionType.UnlockDoor, "terminal_unlockAllFloorDoors", 2),
			New(RkInteractionType.RefactorDoor, "terminal_unlockLinkedDoors", 1),
			New(RkInteractionType.SuprashieldDown, "door_aelitaHack", 1, CharacterBase.Aelita),
			New(RkInteractionType.SuprashieldOff, "door_shatter", 2),
			New(RkInteractionType.Kaboomer, "door_cryptoConnect"),
			New(RkInteractionType.HideGuardVisionCones, "interactAny"),
			New(RkInteractionType.LocateGuards, "locateLifeforms", 1),
			New(RkInteractionType.SummonRebootWave, "hackTranslationTime", 3),
			New(RkInteractionType.DownloadFloorPlans, "server_downloadFloorPlans"),
			New(RkInteractionType.StopProductionLine, "server_stopProductionLine"),
			New(RkInteractionType.GetWarriorOut, "terminal_freeXanawarrior"),
			New(RkInteractionType.rebootSmartCore, "terminal_launchReboot"),
			New(RkInteractionType.type_unlock, "door_aelitaHack"),
			New(RkInteractionType.type_shatter, "door_shatter"),
			New(RkInteractionType.type_validateCode, "door_cryptoConnect"),
			New(RkInteractionType.type_shield, "door_aelitaHack"),
			New(RkInteractionType.type_remoteUnlockGate, "terminal_unlockLinkedDoors"),
			New(RkInteractionType.type_server, "hackTranslationTime"),
			New(RkInteractionType.type_energyCell, "pickEnergyCell"),
		};

		static RkInteractionREF New(RkInteractionType _obj, string _wordKey, int _tep = 0, params CharacterBase[] _restricted)
		{
			return new RkInteractionREF { obj = _obj, wordKey = _wordKey, requiredTEP = _tep, restrictedCharas = _restricted.ToList() };
		}

		/// <summary>The action's entry; every value of the enum has one.</summary>
		public static RkInteractionREF GetByEnum(RkInteractionType _obj)
		{
			return liste.First(r => r.obj == _obj);
		}

		/// <summary>The button's text in the player's language; empty for no action (the button hides).</summary>
		public string GetTextForButton()
		{
			return wordKey == "" ? "" : MSG.GetWord(wordKey);
		}

		public int GetRequiredTEP()
		{
			return requiredTEP;
		}
	}
}
