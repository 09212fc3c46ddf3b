using System.Collections.Generic;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// The folders and files of a desk's desktop.
	/// </summary>
	public class DesktopFolderAndFiles : MonoBehaviour
	{
		public List<DesktopFolder> folders = new List<DesktopFolder>();
		public List<DesktopFile> files = new List<DesktopFile>();

		public DesktopFolder GetFolder(FolderType _folderType)
		{
			return folders.Find(f => f.folderType == _folderType);
		}
	}
}
