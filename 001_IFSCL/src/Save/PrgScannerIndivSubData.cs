using System;

namespace IFSCL.Save
{
	[Serializable]
	public class PrgScannerIndivSubData
	{
		public string wUUID;
		public bool isBlue;
		public string prgLinkUUID;

		public PrgScannerIndivSubData(string _wUUID, bool _isBlue, string _prgLinkUUID)
		{
			wUUID = _wUUID;
			isBlue = _isBlue;
			prgLinkUUID = _prgLinkUUID;
		}
	}
}
