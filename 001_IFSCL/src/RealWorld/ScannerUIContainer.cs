using System;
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

		public void UpdateGauges(bool direct)
		{
			throw new NotImplementedException("ScannerUIContainer.UpdateGauges");
		}

		public void UpdateHealthInfo()
		{
			throw new NotImplementedException("ScannerUIContainer.UpdateHealthInfo");
		}
	}
}
