/*
 * Answers queries over the static list of supercomputers: lookups by world or list id, counts, and
 * random picks of undiscovered ones by continent. Each one tracks its discovery, shell connection,
 * sectors and a reboot. Lyoko counts as always discovered and every other one as a replika, by
 * reference comparison with VarG.scLyoko.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IFSCL.VirtualWorld;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// A supercomputer and the virtual world it runs. Every one registers itself in listeSc on
	/// Awake. Lyoko's is VarG.scLyoko; the others are replikas, found on the digital sea.
	/// </summary>
	public class Supercalculateur : VirtualBuild
	{
		public static List<Supercalculateur> listeSc = new List<Supercalculateur>();

		public int listID;
		public int worldIdentifier;
		public string cryptocode;
		public int accesClefNumerique;
		public Continent continent;
		public Vector3 coordinatesSmap;
		public Vector3 coordinatesVmap;
		public SMapWorld cached_SmapObject;
		public VirtualCore core;
		public List<Territoire> listeTerritoires = new List<Territoire>();
		public bool shellAutoConnect;
		public MazeManager mazeManager;
		public float seuilDegats;
		public bool isRebooting;
		public bool waitSecondWave_ToEnd;
		public bool hasHackedTranslationTime;
		public bool hasLaunchedRebootOnce;
		public bool hasLocatedEnemySignatures;
		public bool hasDestroyedTowerGenerator;

		internal bool discovered;
		internal bool shellConnected;
		internal string country = "";
		internal Vector2 latitudeLongitude;

		public static Supercalculateur GetByWorldID(int worldIdentifier)
		{
			// First match, or null when none has that id; GetSC_ByListId works the same way on
			// listID.
			return listeSc.FirstOrDefault(sc => sc.worldIdentifier == worldIdentifier);
		}

		public static Supercalculateur GetSC_ByListId(int listID)
		{
			return listeSc.FirstOrDefault(sc => sc.listID == listID);
		}

		public static int GetTotalDiscovered_And_NotDestroyed()
		{
			// Lyoko counts, being always discovered, unless its status is Destroyed.
			return listeSc.Count(sc => sc.IsDiscovered() && sc.GetStatus() != VirtualBuildStatus.Destroyed);
		}

		public static bool AreYetScToDiscover(Continent continent)
		{
			// Continent.all matches every continent; Lyoko never counts here.
			return listeSc.Any(sc => !sc.IsDiscovered() && (continent == Continent.all || sc.continent == continent));
		}

		public static Supercalculateur PickUndiscoveredSc(Continent continent, bool markDiscovered)
		{
			List<Supercalculateur> candidates = listeSc.Where(sc => !sc.IsDiscovered() && (continent == Continent.all || sc.continent == continent)).ToList();
			// No candidate gives null, and nothing is marked.
			if (candidates.Count == 0) return null;
			// The int Range excludes its upper bound, so every candidate index can come out.
			Supercalculateur picked = candidates[UnityEngine.Random.Range(0, candidates.Count)];
			if (markDiscovered) picked.ConfirmScDiscovery();
			return picked;
		}

		public Vector2 GetLatitudeLongitude()
		{
			return latitudeLongitude;
		}

		public bool IsDiscovered()
		{
			return discovered || IsLyoko();
		}

		public void ConfirmScDiscovery()
		{
			discovered = true;
		}

		public bool IsReplika()
		{
			return !IsLyoko();
		}

		public bool IsLyoko()
		{
			return this == VarG.scLyoko;
		}

		public bool IsShellConnected()
		{
			return shellConnected;
		}

		public void ConnectShell(bool onOff)
		{
			shellConnected = onOff;
		}

		public Territoire GetCoreSector()
		{
			// Null entries are skipped; without a core sector the result is null.
			return listeTerritoires.FirstOrDefault(t => t != null && t.isCoreSector);
		}

		public string GetTranslatedContinent()
		{
			return MSG.GetContinent(continent.ToString());
		}

		public string GetTranslatedCountry()
		{
			return MSG.GetCountry(GetCountryEnumString());
		}

		public string GetCountryEnumString()
		{
			return country;
		}

		public List<Territoire> GetExistingSurfaceSector()
		{
			return listeTerritoires.Where(t => t != null && t.tType == TerritoireType.Surface && t.IsCreated()).ToList();
		}

		public bool IsThereSectorChangingStatus(bool includeCore = true)
		{
			// With includeCore false the core sector is ignored; a sector counts while destroying,
			// building or waiting for confirmation.
			return listeTerritoires.Any(t => t != null && (includeCore || !t.isCoreSector)
				&& (t.GetStatus() == VirtualBuildStatus.destroyingWorldSector || t.GetStatus() == VirtualBuildStatus.Building || t.GetStatus() == VirtualBuildStatus.a_waitForConfirm));
		}

		public void OnRebootStarted()
		{
			isRebooting = true;
			// Clearing the flag makes the next wave the first of a pair.
			waitSecondWave_ToEnd = false;
			hasLaunchedRebootOnce = true;
		}

		/// <summary>
		/// A wave of the reboot: every being XANA sent into this world is deleted and its towers
		/// go neutral; the second wave ends the reboot.
		/// </summary>
		public void CallRebootWave(bool direct)
		{
			// The guide query is copied to a list first, so the loop walks a fixed set even if
			// devirtualising changes LyokoGuide.liste.
			foreach (LyokoGuide g in LyokoGuide.liste.Where(g => g != null && g.GetSuperc() == this && g.camp == Camp.xana).ToList())
				g.Devirtualiser(PreLw_DevirtType.force, DematerOriginType.SC);
			foreach (Tour t in Tour.liste.Where(t => t.GetSuperc() == this && t.IsActivatedBy(Camp.xana)))
				t.Desactiver(Camp.xana);
			hasLaunchedRebootOnce = true;
			// Trace from OnRebootStarted: the first wave keeps isRebooting and sets the flag; the
			// second clears both, so a third wave would start a new pair.
			if (waitSecondWave_ToEnd) isRebooting = false;
			waitSecondWave_ToEnd = !waitSecondWave_ToEnd;
		}
	}
}
