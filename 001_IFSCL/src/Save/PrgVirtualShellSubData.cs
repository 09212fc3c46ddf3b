/*
 * One saved virtual shell, kept in ProgramsFData.vshells: its window's list index, whether it is
 * connected, and its virtual world's list index and name.
 */
using System;

namespace IFSCL.Save
{
	[Serializable]
	public class PrgVirtualShellSubData
	{
		public int shellWindow_listID;
		public bool shellConnected;
		public int virtualWorld_listID;
		public string virtualWorldName;

		public PrgVirtualShellSubData(int _listID, bool _isShellConnected, int _virtualWorldListID, string _virtualWorldName)
		{
			shellWindow_listID = _listID;
			shellConnected = _isShellConnected;
			virtualWorld_listID = _virtualWorldListID;
			virtualWorldName = _virtualWorldName;
		}
	}
}
