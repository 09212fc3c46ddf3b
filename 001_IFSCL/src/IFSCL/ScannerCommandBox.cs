using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// The command box beside a scanner, linked to the scanner it drives.
	/// </summary>
	public class ScannerCommandBox : MonoBehaviour
	{
		public Scanner scanner;
	}
}
