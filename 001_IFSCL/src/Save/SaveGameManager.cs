using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using IFSCL.Database;
using IFSCL.Programs;
using IFSCL.RealWorld.Inventory;
using UnityEngine;

namespace IFSCL.Save
{
	/// <summary>
	/// Saves and loads the games, the settings and the profile, as JSON files in the save folders.
	/// A saved game holds the story's chapter and step, the inventory, the objectives, the story
	/// constants, the warriors' names and team, the calendar and what the programs and the kernel
	/// fill in; loading resumes the chapter at its step, then gives the story, the calendar and the
	/// programs their state back.
	/// </summary>
	public static class SaveGameManager
	{
		const string gameFileName = "game.json";
		const string settingsFileName = "settings.json";

		public static bool isLoadingSavedGameData;

		/// <summary>
		/// Fields are written as they are; objects the code builds through a constructor with
		/// arguments are read back without calling it.
		/// </summary>
		static readonly JsonSerializerOptions jsonOptions = new JsonSerializerOptions
		{
			IncludeFields = true,
			IgnoreReadOnlyProperties = true,
			TypeInfoResolver = new DefaultJsonTypeInfoResolver
			{
				Modifiers =
				{
					info =>
					{
						if (info.Kind == JsonTypeInfoKind.Object && !info.Type.IsValueType && !info.Type.IsAbstract
							&& info.Type.GetConstructor(BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes) == null)
							info.CreateObject = () => RuntimeHelpers.GetUninitializedObject(info.Type);
					}
				}
			}
		};

		class GameSave
		{
			public GameMode gameMode;
			public int chapter;
			public int step;
			public List<ItemSave> inventory = new List<ItemSave>();
			public List<GameObjective> objectives = new List<GameObjective>();
			public KernelSaveData kernel = new KernelSaveData();
			public ProgramsFData programs = new ProgramsFData();
			public Dictionary<StoryConstantType, int> storyConstants = new Dictionary<StoryConstantType, int>();
			public List<WarriorSave> warriors = new List<WarriorSave>();
			public DateTime calendar;
			public TimeUnitType calendarUnit;
		}

		class WarriorSave
		{
			public CharacterBase character;
			public string nom;
			public bool inTeam;
		}

		class ItemSave
		{
			public string nom;
			public SwapID swapID;
		}

		public static void DoAutoSave()
		{
			// A step replayed by a load does not overwrite the save being loaded.
			if (isLoadingSavedGameData) return;
			string blocker = SaveGame(true);
			if (blocker != "")
				Debug.Log("Auto-save skipped: " + blocker);
		}

		/// <summary>
		/// Saves the game unless something blocks saving now: returns "" once saved, else the
		/// reason.
		/// </summary>
		public static string SaveGame(bool isAutoSave)
		{
			string blocker = ProgramsBridge.saveBlockerTest();
			if (blocker != "")
				return blocker;

			GameSave save = new GameSave
			{
				gameMode = VarG.gameMode,
				chapter = ChapterManager.currentChapter.id,
				step = ChapterManager.currentStep,
				inventory = InventoryManager.possessed.Select(i => new ItemSave { nom = i.item.nom, swapID = i.swapID }).ToList(),
				objectives = GameObjectiveList.objectives.ToList(),
				storyConstants = Enum.GetValues(typeof(StoryConstantType)).Cast<StoryConstantType>().ToDictionary(t => t, t => StoryConstantList.GetREF(t).GetRuntimeValue()),
				warriors = LyokoGuerrier.listeLG.Select(w => new WarriorSave { character = w.character, nom = w.nomTraduit, inTeam = w.inTeam }).ToList(),
				calendar = TimeManager.ABSTRACT_TIME.dateTime,
				calendarUnit = TimeManager.ABSTRACT_TIME.currentUnit
			};
			ProgramsBridge.saveFillKernelData(save.kernel);
			ProgramsBridge.saveFillProgramsFData(save.programs);

			string folder = SaveFolderUtilities.GetSavedGameFolder(VarG.gameMode == GameMode.story, isAutoSave);
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, gameFileName), JsonSerializer.Serialize(save, jsonOptions));
			return "";
		}

		/// <summary>
		/// Whether the file holds a saved game: JSON with every part a save writes.
		/// </summary>
		public static bool IsSave(string path)
		{
			return Read(path) != null;
		}

		static GameSave Read(string path)
		{
			try
			{
				using JsonDocument doc = JsonDocument.Parse(File.ReadAllText(path));
				if (doc.RootElement.ValueKind == JsonValueKind.Object && typeof(GameSave).GetFields().All(f => doc.RootElement.TryGetProperty(f.Name, out _)))
					return doc.RootElement.Deserialize<GameSave>(jsonOptions);
			}
			catch (JsonException) { }
			return null;
		}

		/// <summary>
		/// Loads the game saved in the current mode's folder: false when there is none, or the file
		/// there is not a save.
		/// </summary>
		public static bool LoadGame(bool isAutoSave)
		{
			string path = Path.Combine(SaveFolderUtilities.GetSavedGameFolder(VarG.gameMode == GameMode.story, isAutoSave), gameFileName);
			if (!File.Exists(path))
				return false;

			GameSave save = Read(path);
			if (save == null)
				return false;

			isLoadingSavedGameData = true;
			try
			{
				VarG.gameMode = save.gameMode;
				VarG.currentGameLoadedIsAutoSave = isAutoSave;
				ChapterManager.StartChapter(save.chapter, save.step, true);

				// What the earlier steps left, which replaying this one alone does not set again.
				StoryConstantList.PRE_LOAD();
				foreach (KeyValuePair<StoryConstantType, int> constant in save.storyConstants)
					StoryConstantList.GetREF(constant.Key).Set(constant.Value);
				foreach (WarriorSave w in save.warriors)
					if (LyokoGuerrier.GetByCharacter(w.character) is LyokoGuerrier warrior)
					{
						warrior.RenameWithOverride(w.nom);
						warrior.SetInTeam(w.inTeam);
					}
				TimeManager.ABSTRACT_TIME.dateTime = save.calendar;
				TimeManager.ABSTRACT_TIME.currentUnit = save.calendarUnit;

				ProgramsBridge.saveLoadProgramsPre(save.kernel, save.programs);

				InventoryManager.RAZ();
				foreach (ItemSave item in save.inventory)
					InventoryItemInstance.CreateNew(ScriptableItem.GetByName(item.nom, false), true).swapID = item.swapID;
				GameObjectiveList.RemoveAllObjectives();
				GameObjectiveList.objectives.AddRange(save.objectives);
				LoadRealMapItems(save.programs);

				foreach (PrgSubData sub in save.programs.prgSubData)
					ReadAutoSaved(sub);
				ProgramsBridge.saveLoadProgramsPost(save.programs);
			}
			finally
			{
				isLoadingSavedGameData = false;
			}
			return true;
		}

		/// <summary>
		/// Writes the settings and the profile options, each by its name.
		/// </summary>
		public static void SaveSettingsAndProfile(bool _withNotification)
		{
			Dictionary<string, int> options = new Dictionary<string, int>();
			foreach (Type holder in new[] { typeof(SavedSettingsOptions), typeof(SavedProfileOptions) })
				foreach (FieldInfo field in holder.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(SavedOption)))
					options[holder.Name + "." + field.Name] = ((SavedOption)field.GetValue(null)).currentValue;

			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(Path.Combine(Application.persistentDataPath, settingsFileName), JsonSerializer.Serialize(options, jsonOptions));
			if (_withNotification)
				Debug.Log("Settings and profile saved");
		}

		/// <summary>
		/// The InfoSave values come back from the file untyped: each takes the type of the
		/// program's field of that name.
		/// </summary>
		static void ReadAutoSaved(PrgSubData sub)
		{
			ProgramsF prg = ProgramsF.GetBywUUID(sub.wUUID);
			if (prg == null || sub._autoSaved == null) return;

			foreach (string key in sub._autoSaved.Keys.ToList())
			{
				FieldInfo field = prg.GetType().GetField(key, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (field != null && sub._autoSaved[key] is JsonElement element)
					sub._autoSaved[key] = element.Deserialize(field.FieldType, jsonOptions);
			}
		}

		static void LoadRealMapItems(ProgramsFData data)
		{
			foreach (RealMapItemAutobusData d in data.rmiAutobus)
				if (Find(RealAutobus.liste, d.identifiant) is RealAutobus rmi)
				{
					Place(rmi, d.position, d.ndecelerated);
					rmi.totalPercentTraveled = d.totalPercentTraveled;
				}
			foreach (RealMapItemMeteoreData d in data.rmiMeteores)
				if (Find(RealMeteore.liste, d.identifiant) is RealMeteore rmi)
				{
					Place(rmi, d.position, d.ndecelerated);
					rmi.cible = d.cible;
					if (rmi.CU_Base != null) rmi.CU_Base.timer = d.timer;
				}
			foreach (RealMapItemPylonData d in data.rmiPylons)
				if (Find(RealPylon.liste, d.identifiant) is RealPylon rmi)
				{
					Place(rmi, d.position, d.ndecelerated);
					rmi.decompte = d.decompte;
				}
			foreach (RealMapItemSatelliteData d in data.rmiSatellites)
				if (Find(RealSatellite.liste, d.identifiant) is RealSatellite rmi)
					Place(rmi, d.position, d.ndecelerated);
			foreach (RealMapItemTrainData d in data.rmiTrains)
				if (Find(RealTrain.liste, d.identifiant) is RealTrain rmi)
					Place(rmi, d.position, d.ndecelerated);
			foreach (RealMapItemWeatherCalculationData d in data.rmiWeather)
				if (Find(RealWeatherCalculation.liste, d.identifiant) is RealWeatherCalculation rmi)
					Place(rmi, d.position, d.ndecelerated);

			RealMapItem.attackTarget = string.IsNullOrEmpty(data.rmiAtkIdentifiant) ? null : RealMapItem.GetByName((RealMapItemType)data.rmiAtkType, data.rmiAtkIdentifiant);
		}

		static RealMapItem Find(List<RealMapItem> liste, string identifiant)
		{
			return liste.FirstOrDefault(i => i != null && i.identifiant == identifiant);
		}

		static void Place(RealMapItem rmi, Vector3 position, bool ndecelerated)
		{
			rmi.transform.position = position;
			rmi.SetNDecelerated(ndecelerated);
		}
	}
}
