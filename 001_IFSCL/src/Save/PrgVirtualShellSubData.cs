using System;

namespace IFSCL.Save
{
	[Serializable]
	public class PrgVirtualShellSubData
	{
		public int listID;
		public bool isShellConnected;
		public int virtualWorldListID;
		public string virtualWorldName;

		public PrgVirtualShellSubData(int _listID, bool _isShellConnected, int _virtualWorldListID, string _virtualWorldName)
		{
			listID = _listID;
			isShellConnected = _isShellConnected;
			virtualWorldListID = _virtualWorldListID;
			virtualWorldName = _virtualWorldName;
		}
	}
}
