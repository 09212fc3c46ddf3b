using System;
using System.Collections.Generic;
using System.Linq;
using IFSCL.VirtualWorld;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// A supercomputer of the digital sea and the virtual world it runs. Every one is kept in
	/// listeSc.
	/// </summary>
	public class Supercalculateur
	{
		public static List<Supercalculateur> listeSc = new List<Supercalculateur>();

		public int listID;
		public int worldIdentifier;
		public string nom;
		public string cryptocode;
		public int accesClefNumerique;
		public Continent continent;
		public Vector3 coordinatesSmap;
		public Vector3 coordinatesVmap;
		public SMapWorld cached_SmapObject;
		public Territoire core;
		public List<Territoire> listeTerritoires = new List<Territoire>();
		public bool shellAutoConnect;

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

		public VirtualBuildStatus GetStatus()
		{
			throw new NotImplementedException("Supercalculateur.GetStatus");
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

		public string GetTranslatedName()
		{
			throw new NotImplementedException("Supercalculateur.GetTranslatedName");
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
	}
}
