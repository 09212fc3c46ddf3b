/*
 * Saved entry for one individual scanner: its program's wUUID, a blue flag and a linked program's
 * wUUID.
 */
using System;

namespace IFSCL.Save
{
	[Serializable]
	public class PrgScannerIndivSubData
	{
		public string wUUID;
		public bool isBlue;
		public string prgLinkWUUID;

		public PrgScannerIndivSubData(string _wUUID, bool _isBlue, string _prgLinkWUUID)
		{
			wUUID = _wUUID;
			isBlue = _isBlue;
			prgLinkWUUID = _prgLinkWUUID;
		}
	}
}
