using System;
using System.Collections.Generic;
using System.Linq;
using IFSCL.VirtualWorld;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// A supercomputer and the virtual world it runs. Every one registers itself in listeSc on
	/// Awake.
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

		void Awake()
		{
			listeSc.Add(this);
		}

		public static Supercalculateur GetByWorldID(int worldIdentifier)
		{
			return listeSc.FirstOrDefault(sc => sc.worldIdentifier == worldIdentifier);
		}

		public static Supercalculateur GetSC_ByListId(int listID)
		{
			return listeSc.FirstOrDefault(sc => sc.listID == listID);
		}

		public static int GetTotalDiscovered_And_NotDestroyed()
		{
			return listeSc.Count(sc => sc.IsDiscovered() && sc.GetStatus() != VirtualBuildStatus.Destroyed);
		}

		public static bool AreYetScToDiscover(Continent continent)
		{
			throw new NotImplementedException("Supercalculateur.AreYetScToDiscover");
		}

		public static Supercalculateur PickUndiscoveredSc(Continent continent, bool markDiscovered)
		{
			throw new NotImplementedException("Supercalculateur.PickUndiscoveredSc");
		}

		public Vector2 GetLatitudeLongitude()
		{
			throw new NotImplementedException("Supercalculateur.GetLatitudeLongitude");
		}

		public bool IsDiscovered()
		{
			throw new NotImplementedException("Supercalculateur.IsDiscovered");
		}

		public void ConfirmScDiscovery()
		{
			throw new NotImplementedException("Supercalculateur.ConfirmScDiscovery");
		}

		public bool IsReplika()
		{
			throw new NotImplementedException("Supercalculateur.IsReplika");
		}

		public bool IsLyoko()
		{
			return this == VarG.scLyoko;
		}

		public bool IsShellConnected()
		{
			throw new NotImplementedException("Supercalculateur.IsShellConnected");
		}

		public void ConnectShell(bool onOff)
		{
			throw new NotImplementedException("Supercalculateur.ConnectShell");
		}

		public Territoire GetCoreSector()
		{
			throw new NotImplementedException("Supercalculateur.GetCoreSector");
		}

		public string GetTranslatedContinent()
		{
			throw new NotImplementedException("Supercalculateur.GetTranslatedContinent");
		}

		public string GetTranslatedCountry()
		{
			throw new NotImplementedException("Supercalculateur.GetTranslatedCountry");
		}

		public string GetCountryEnumString()
		{
			throw new NotImplementedException("Supercalculateur.GetCountryEnumString");
		}

		public List<Territoire> GetExistingSurfaceSector()
		{
			throw new NotImplementedException("Supercalculateur.GetExistingSurfaceSector");
		}

		public bool IsThereSectorChangingStatus(bool includeCore = true)
		{
			throw new NotImplementedException("Supercalculateur.IsThereSectorChangingStatus");
		}

		public void OnRebootStarted()
		{
			throw new NotImplementedException("Supercalculateur.OnRebootStarted");
		}

		public void CallRebootWave(bool direct)
		{
			throw new NotImplementedException("Supercalculateur.CallRebootWave");
		}
	}
}
