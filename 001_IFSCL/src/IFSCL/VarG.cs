/*
 * Keeps the running game's global state in static fields reached from anywhere: the warriors, both
 * camps, the sectors and builds, the vehicles, the scanners, the character lists for scanning,
 * virtualizing, devirtualizing and transfer, the languages and the mode flags. Nested classes
 * group related state. The transporter runs its landing and departure steps as one pending
 * coroutine on the scene's time object, and the jellyfish hold reports whether it is in use. Story
 * data and F-key bindings change through plain setters, and the persistent master code is drawn at
 * random when its holder is made.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using IFSCL.Programs;
using IFSCL.Skid;
using IFSCL.VirtualWorld;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// The game's global state: the warriors, sectors, vehicles and machines of the running game,
	/// the transfer lists, the language and the mode flags.
	/// </summary>
	public static class VarG
	{
		/// <summary>
		/// Separator placed between a name and its message, as in BuildProtocols' refusals.
		/// </summary>
		public static string twoPoints = ": ";
		/// <summary>
		/// Built again on every read from the current translation, so a language change shows at
		/// once.
		/// </summary>
		public static string twoPointsIndispo => MSG.GetWord("indispo") + twoPoints;

		/// <summary>
		/// Text and voice languages are kept apart, and both are English by default.
		/// </summary>
		public static string langage = "en";
		public static string langageVoices = "en";
		public static string buildNumber;
		public static string followTxtVersionWithDots;

		public static GameMode gameMode;
		public static bool modePause;
		public static bool modePauseRebootFENLEREN;
		public static bool isQuittingApplication;
		public static bool cipher;
		public static bool quickCT_DevirtMode;
		public static bool currentGameLoadedIsAutoSave;

		public static LyokoGuerrier aelita;
		public static LyokoGuerrier franz;
		public static LyokoGuerrier herve;
		public static LyokoGuerrier jeremie;
		public static LyokoGuerrier jim;
		public static LyokoGuerrier nicolas;
		public static LyokoGuerrier odd;
		public static LyokoGuerrier sissi;
		public static LyokoGuerrier ulrich;
		public static LyokoGuerrier william;
		public static LyokoGuerrier yumi;

		public static Camps camp_Lyoko;
		public static Camps camp_XANA;

		public static Territoire carthage;
		public static Territoire desert;
		public static Territoire forest;
		public static Territoire ice;
		public static Territoire mountain;
		public static Territoire reseau;
		public static Territoire reseauParam;
		public static TerritoireCarthage carthageParam;
		public static TerritoireReplika replikaParam;
		public static GarageSkidState garageSkid;
		public static Supercalculateur scLyoko;

		public static Skidbladnir skidbladnir;
		public static Navskid navskidP;
		public static Navskid navskidR;
		public static Navskid navskidS;
		public static Navskid navskidY;
		public static OverVehicle overbike;
		public static OverVehicle overboard;
		public static OverVehicle overwing;

		public static Scanner scanner0;
		public static Scanner scanner1;
		public static Scanner scanner2;
		/// <summary>
		/// These holders exist from class start-up; the warriors, sectors and vehicles above stay
		/// null until assigned.
		/// </summary>
		public static Transporter transporter = new Transporter();
		public static GardienFonction gardienFonction = new GardienFonction();
		public static MeduseFonction meduseFonction = new MeduseFonction();

		public static OtherData otherData = new OtherData();
		public static Persistant persistant = new Persistant();
		public static FKeys fkeys = new FKeys();

		public static List<CharacterBase> scanliste = new List<CharacterBase>();
		public static List<CharacterBase> virtingliste = new List<CharacterBase>();
		public static List<CharacterBase> devirtliste = new List<CharacterBase>();
		public static List<CharacterBase> revirtliste = new List<CharacterBase>();
		public static List<CharacterBase> transfertliste = new List<CharacterBase>();
		public static List<CharacterBase> translatedList = new List<CharacterBase>();
		public static List<string> wanabeTransfListe = new List<string>();
		public static List<string> frontiereliste = new List<string>();
		public static List<string> perdusliste = new List<string>();
		public static List<string> desiredStringKeys = new List<string>();

		/// <summary>
		/// Objects of the scene that exist once.
		/// </summary>
		public static class singleObjects
		{
		}

		/// <summary>
		/// The transporter that carries warriors across Carthage: a move lands after moveDuration
		/// seconds, a stop departs again after waitOnFieldDuration seconds.
		/// </summary>
		public class Transporter
		{
			/// <summary>
			/// pending is the only scheduled step. Start cancels it first, so at most one landing
			/// or departure waits at a time.
			/// </summary>
			public TransporterStatus status;
			public float moveDuration = 5f;
			public float waitOnFieldDuration = 3f;
			Coroutine pending;

			/// <summary>
			/// With the default durations, a move lands 5 seconds after it starts, and a stop
			/// departs 3 seconds after StartCoroutineWaitOnField.
			/// </summary>
			public void StartCoroutineMove() => Start(moveDuration, ProgramsBridge.carthageTransporterLandingSC);
			public void StartCoroutineWaitOnField() => Start(waitOnFieldDuration, ProgramsBridge.carthageTransporterDepartureSC);

			/// <summary>
			/// Stops the pending step so its action never runs; with nothing pending it only clears
			/// the field.
			/// </summary>
			public void CancelAll()
			{
				if (pending != null) GameSceneTime.instance.StopCoroutine(pending);
				pending = null;
			}

			/// <summary>
			/// Cancelling first makes a new step replace the old one instead of both actions
			/// firing.
			/// </summary>
			void Start(float _duration, Action _then)
			{
				CancelAll();
				pending = GameSceneTime.instance.StartCoroutine(After(_duration, _then));
			}

			IEnumerator After(float _duration, Action _then)
			{
				// WaitForSeconds counts scaled game time, so a time scale of zero holds the step.
				yield return new WaitForSeconds(_duration);
				// Cleared before the action runs, so a later CancelAll does not target this
				// finished coroutine, and an action that schedules the next step keeps its new
				// handle.
				pending = null;
				_then();
			}
		}

		/// <summary>
		/// The guardian's hold on a warrior.
		/// </summary>
		public class GardienFonction
		{
			public LyokoGuerrier capturedLw;
		}

		/// <summary>
		/// The jellyfish's hold on a warrior and the skill it uses on it.
		/// </summary>
		public class MeduseFonction
		{
			public LyokoGuerrier capturedLw;
			public ScyphozoaSkill skillMode;

			/// <summary>
			/// True exactly while a warrior is held.
			/// </summary>
			public bool IsUsingItsPower() => capturedLw != null;
		}

		/// <summary>
		/// Story state kept with the saved game.
		/// </summary>
		public class OtherData
		{
			public bool transferPtcModeVirtual;
			public bool carthageDiscovered;
			public bool isRttpFreezed;
			public bool netHack_configDone;
			public bool diaryF_possessed;
			public bool franzDiaryUploaded;
			public bool drawerDeliversFloppyDisk;
			public int diaryLockState;
			public bool toolbarChat_available;
			public bool toolbarDiaryWriter_available;
			public bool toolbarHorloge_available;
			public bool toolbarLecteurCD_available;
			public bool toolbarLecteurFD_available;
			public bool toolbarTelevision_available;
			public bool toolbarWeb_available;
			public int energyBoost;

			public void SetEnergyBoost(int _value) => energyBoost = _value;
		}

		/// <summary>
		/// State kept from one game to the next.
		/// </summary>
		public class Persistant
		{
			/// <summary>
			/// Six glyphs are drawn when a Persistant is made, so each new instance gets a fresh
			/// code.
			/// </summary>
			public List<CodeGlyphType> masterCode = Enumerable.Range(0, 6).Select(_ => CodeGlyphList.GetRandom().obj).ToList();
		}

		/// <summary>
		/// The commands bound to the keys F4 to F12.
		/// </summary>
		public class FKeys
		{
			public string F4command = "";
			public string F5command = "";
			public string F6command = "";
			public string F7command = "";
			public string F8command = "";
			public string F9command = "";
			public string F10command = "";
			public string F11command = "";
			public string F12command = "";

			/// <summary>
			/// Keys outside 4 to 12 are ignored; SetValue(9, cmd) sets only F9command.
			/// </summary>
			public void SetValue(int _fkey, string _command)
			{
				switch (_fkey)
				{
					case 4: F4command = _command; break;
					case 5: F5command = _command; break;
					case 6: F6command = _command; break;
					case 7: F7command = _command; break;
					case 8: F8command = _command; break;
					case 9: F9command = _command; break;
					case 10: F10command = _command; break;
					case 11: F11command = _command; break;
					case 12: F12command = _command; break;
				}
			}
		}
	}
}
