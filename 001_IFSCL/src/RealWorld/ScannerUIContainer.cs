using System;
using IFSCL.Programs;
using UnityEngine;

namespace IFSCL.RealWorld
{
	/// <summary>
	/// One scanner's panel in the scanners window, matched with the scanner it shows.
	/// </summary>
	public class ScannerUIContainer : MonoBehaviour
	{
		public Scanner scannerMatch;
		public Animator barre_green;
		public Animator barre_virt;
		public Animator cercleanim0;
		public Animator cercleanim1;
		public Animator cercleanim2;
		public Animator fxSelection;
		public GameObject selectedStateBorder;

		public void SetMatchingScanner(int scannerId)
		{
			scannerMatch = Scanner.GetScanner(scannerId);
		}

		/// <summary>
		/// The green bar shows the scanner plugged in, the virtualisation bar a scanner at work.
		/// </summary>
		public void UpdateGauges(bool direct)
		{
			if (scannerMatch == null) return;
			barre_green.SetBool("on", scannerMatch.branchement);
			barre_virt.SetBool("on", scannerMatch.etat != ScannerState.IDLE);
		}

		/// <summary>
		/// The health panel shows the warrior inside a scanner in health-scan mode, else hides.
		/// </summary>
		public void UpdateHealthInfo()
		{
			ScannerHealthPanel panel = GetComponentInChildren<ScannerHealthPanel>(true);
			if (panel == null || scannerMatch == null) return;
			if (scannerMatch.healthScanMode && LyokoGuerrier.IsLyokoGuerrier(scannerMatch.id_int))
				panel.UpdateHealthInfo(LyokoGuerrier.GetByCharacter(scannerMatch.id_int));
			else
				panel.UpdateHealthInfo();
		}
	}
}
