using System;
using System.Collections.Generic;
using System.Linq;
using IFSCL.Programs;

namespace IFSCL
{
	/// <summary>
	/// One of the factory scanners. Every scanner is kept in liste, indexed by its id. id_int is
	/// the character inside it (or on the way to it), NonDefini when it is free.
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

		/// <summary>
		/// Whether the character has a scanner: its own already, else a working free one. Without
		/// one the scanners program says so.
		/// </summary>
		public static bool GetScanographeAndCheck(CharacterBase character)
		{
			if (GetScannerByName(character) != null || liste.Any(scanner => scanner.IsWorkingAndAvailable()))
				return true;
			ProgramsBridge.scannersCompAnomalyScannerUnfindableSC?.Invoke();
			return false;
		}

		public static void OpenAll()
		{
			foreach (Scanner scanner in liste.Where(scanner => scanner.scanographe != null))
				scanner.scanographe.Open(false, true, ScannerEnergyAction.Clean);
		}

		public static void OnCloseTransition()
		{
			foreach (Scanner scanner in liste.Where(scanner => scanner.id_int == CharacterBase.NonDefini))
				scanner.healthScanMode = false;
		}

		/// <summary>
		/// The transition window closing sends back out every character that was scanned and not
		/// sent.
		/// </summary>
		public static void OnVirt_ViderEnScan()
		{
			foreach (CharacterBase character in VarG.scanliste.ToList())
			{
				VarG.scanliste.Remove(character);
				GetScannerByName(character)?.Vider(ScannerEnergyAction.Clean);
			}
			ProgramsBridge.transitionOnRAZscannersSC?.Invoke();
		}

		/// <summary>
		/// Opens every scanner holding a devirtualized character, who steps out.
		/// </summary>
		public static void Vider_PossibleDevirt()
		{
			foreach (Scanner scanner in liste.Where(scanner => VarG.devirtliste.Contains(scanner.id_int)).ToList())
				scanner.Vider(ScannerEnergyAction.full, true);
			VarG.devirtliste.RemoveAll(character => GetScannerByName(character) == null);
		}

		public void Brancher(bool doSound, bool isSmooth, bool forcePlugOn = false)
		{
			if (branchement && !forcePlugOn) return;
			branchement = true;
			OnBranchingChange(!isSmooth);
		}

		public void Debrancher(bool doSound = true, bool isSmooth = false)
		{
			if (!branchement) return;
			branchement = false;
			OnBranchingChange(!isSmooth);
		}

		void OnBranchingChange(bool direct)
		{
			ProgramsBridge.scannersUpdateGauges?.Invoke(id, direct);
			ProgramsBridge.diffVirtOnScanographeBranchingChange?.Invoke(id);
			ProgramsBridge.transitionOnScanographeChange?.Invoke();
		}

		/// <summary>
		/// Empties the scanner: the character inside steps out and leaves every transfer list;
		/// in devirtualization mode it also leaves the devirtualization list.
		/// </summary>
		public void Vider(ScannerEnergyAction energyAction = ScannerEnergyAction.full, bool devirtMode = false)
		{
			CharacterBase character = id_int;
			id_int = CharacterBase.NonDefini;
			healthScanMode = false;
			etat = ScannerState.IDLE;
			if (character != CharacterBase.NonDefini)
			{
				VarG.transfertliste.Remove(character);
				VarG.wanabeTransfListe.Remove(character.ToString());
				if (energyAction != ScannerEnergyAction.AnnulAndSend) VarG.scanliste.Remove(character);
				if (devirtMode) VarG.devirtliste.Remove(character);
				LyokoGuerrier lg = LyokoGuerrier.GetByCharacter(character);
				if (lg != null && lg.realGuide != null) lg.realGuide.isInertInScanner = -1;
			}
			scanographe?.Open(false, true, energyAction);
			ProgramsBridge.scannersKillBarreVirt?.Invoke(id);
			ProgramsBridge.scannersUpdateGauges?.Invoke(id, false);
		}

		public bool IsWorkingAndAvailable()
		{
			return branchement && id_int == CharacterBase.NonDefini && etat == ScannerState.IDLE;
		}

		/// <summary>
		/// Keeps this scanner for the character coming to it, who gets in: the transfer is done
		/// and the transition program is told.
		/// </summary>
		public void ConfirmWanabeTransf(CharacterBase character)
		{
			id_int = character;
			healthScanMode = false;
			VarG.wanabeTransfListe.Remove(character.ToString());
			if (!VarG.transfertliste.Contains(character)) VarG.transfertliste.Add(character);
			ProgramsBridge.scannersUpdateGauges?.Invoke(id, false);
			LyokoGuerrier lg = LyokoGuerrier.GetByCharacter(character);
			if (lg != null) ProgramsBridge.transitionOnLwEntersScanographe?.Invoke(lg);
			if (lg != null) ProgramsBridge.portraitPhoneLocOnLwChangeListStatus?.Invoke(lg);
		}

		/// <summary>
		/// End of the group virtualization countdown: the character inside is ready to be sent.
		/// </summary>
		public void OnDiffvirtTimerEnded()
		{
			VarG.transfertliste.Remove(id_int);
			if (id_int != CharacterBase.NonDefini && !VarG.scanliste.Contains(id_int)) VarG.scanliste.Add(id_int);
			ProgramsBridge.scannersAnimerBarreVirtDevirt?.Invoke(id);
		}
	}
}
