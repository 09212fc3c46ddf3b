using System;
using System.Collections.Generic;
using System.Linq;
using IFSCL.Programs;

namespace IFSCL
{
	/// <summary>
	/// One of the factory scanners. Every scanner is kept in liste, indexed by its id.
	/// </summary>
	public class Scanner
	{
		public static List<Scanner> liste = new List<Scanner>();

		public int id;
		public CharacterBase id_int;
		public bool branchement;
		public bool healthScanMode;
		public ScannerState etat;
		public Scanographe3D scanographe;

		public static Scanner GetScanner(int id)
		{
			return liste[id];
		}

		public static Scanner GetScannerByName(CharacterBase character)
		{
			return liste.FirstOrDefault(scanner => scanner.id_int == character);
		}

		public static bool GetScanographeAndCheck(CharacterBase character)
		{
			throw new NotImplementedException("Scanner.GetScanographeAndCheck");
		}

		public static void OpenAll()
		{
			throw new NotImplementedException("Scanner.OpenAll");
		}

		public static void OnCloseTransition()
		{
			throw new NotImplementedException("Scanner.OnCloseTransition");
		}

		public static void OnVirt_ViderEnScan()
		{
			throw new NotImplementedException("Scanner.OnVirt_ViderEnScan");
		}

		public static void Vider_PossibleDevirt()
		{
			throw new NotImplementedException("Scanner.Vider_PossibleDevirt");
		}

		public void Brancher(bool doSound, bool isSmooth, bool forcePlugOn = false)
		{
			throw new NotImplementedException("Scanner.Brancher");
		}

		public void Debrancher(bool doSound = true, bool isSmooth = false)
		{
			throw new NotImplementedException("Scanner.Debrancher");
		}

		public void Vider(ScannerEnergyAction energyAction = ScannerEnergyAction.full, bool devirtMode = false)
		{
			throw new NotImplementedException("Scanner.Vider");
		}

		public bool IsWorkingAndAvailable()
		{
			throw new NotImplementedException("Scanner.IsWorkingAndAvailable");
		}

		public void ConfirmWanabeTransf(CharacterBase character)
		{
			throw new NotImplementedException("Scanner.ConfirmWanabeTransf");
		}

		public void OnDiffvirtTimerEnded()
		{
			throw new NotImplementedException("Scanner.OnDiffvirtTimerEnded");
		}
	}
}
