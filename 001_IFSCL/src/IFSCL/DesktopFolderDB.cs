using System;
using System.Collections.Generic;
using IFSCL.Programs;

namespace IFSCL
{
	/// <summary>
	/// The content of a desktop folder: its type and its files. folderData and folderDiaryJ are the
	/// data folder and Jérémie's diary folder.
	/// </summary>
	public class DesktopFolderDB
	{
		public static readonly List<DesktopFolderDB> listeFolders = new List<DesktopFolderDB>();
		public static DesktopFolderDB folderData;
		public static DesktopFolderDB folderDiaryJ;

		public FolderType folderType;
		public List<FolderFileREF> filesList = new List<FolderFileREF>();

		public static DesktopFolderDB GetFirstFolderOfType(FolderType _folderType)
		{
			return listeFolders.Find(f => f.folderType == _folderType);
		}

		public static List<FolderFileREF> GetFilesByFolderType(FolderType _folderType, SubFolderType _subFolderType, bool a = false)
		{
			throw new NotImplementedException("DesktopFolderDB.GetFilesByFolderType");
		}

		public void AddFile(FolderFileREF _file, bool a = true)
		{
			filesList.Add(_file);
		}

		public bool HasFileOfName(string _nom)
		{
			return filesList.Exists(f => f.nom == _nom);
		}
	}
}
