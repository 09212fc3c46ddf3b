using System;
using System.Collections.Generic;
using System.Linq;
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

		/// <summary> The folders of the desk: the desktop, the files, the data, Jérémie's diary and the others. </summary>
		static DesktopFolderDB()
		{
			listeFolders.Add(new DesktopFolderDB { folderType = FolderType.Desktop });
			listeFolders.Add(new DesktopFolderDB { folderType = FolderType.files });
			folderData = new DesktopFolderDB { folderType = FolderType.Data };
			listeFolders.Add(folderData);
			folderDiaryJ = new DesktopFolderDB { folderType = FolderType.diaryContent };
			listeFolders.Add(folderDiaryJ);
			// Every other folder the desks' icons and the folder window open.
			foreach (FolderType folderType in Enum.GetValues(typeof(FolderType)).Cast<FolderType>().Distinct().Where(f => f != FolderType.NULL && GetFirstFolderOfType(f) == null))
				listeFolders.Add(new DesktopFolderDB { folderType = folderType });
		}

		public static DesktopFolderDB GetFirstFolderOfType(FolderType _folderType)
		{
			return listeFolders.Find(f => f.folderType == _folderType);
		}

		public static List<FolderFileREF> GetFilesByFolderType(FolderType _folderType, SubFolderType _subFolderType, bool a = false)
		{
			List<DesktopFolderDB> folders = listeFolders.FindAll(f => f.folderType == _folderType);
			if (folders.Count == 0)
			{
				return null;
			}
			// With a, no subfolder stands for every subfolder.
			return folders.SelectMany(f => f.filesList).Where(f => (a && _subFolderType == SubFolderType.NULL) || f.subFolderType == _subFolderType).ToList();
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
