using System;
using System.Collections.Generic;
using IFSCL.Programs;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// A file of the desktop folders, identified by UUID.
	/// </summary>
	public class FolderFileREF
	{
		static readonly List<FolderFileREF> liste = new List<FolderFileREF>();

		public string nom;
		public string UUID;
		public DesktopFileType fileType;
		public SubFolderType subFolderType;
		public bool generatedPostInit;
		public bool locked;
		public bool cyphered;
		public bool needsReading;
		public bool outdated;

		public bool isCyphered
		{
			get => cyphered;
			set => cyphered = value;
		}

		public static FolderFileREF Create(string _nom, DesktopFileType _fileType, SubFolderType _subFolderType, string _UUID, bool _generatedPostInit, bool _locked)
		{
			FolderFileREF fileREF = new FolderFileREF
			{
				nom = _nom,
				fileType = _fileType,
				subFolderType = _subFolderType,
				UUID = _UUID,
				generatedPostInit = _generatedPostInit,
				locked = _locked
			};
			liste.Add(fileREF);
			return fileREF;
		}

		public static FolderFileREF GetByUUID(string _UUID)
		{
			FolderFileREF found = liste.Find(f => f.UUID == _UUID);
			if (found == null)
				Debug.LogError("FolderFileREF not found: " + _UUID);
			return found;
		}

		public static List<FolderFileREF> GetList()
		{
			return liste;
		}

		/// <summary>
		/// The files the game makes during play (the virtual packer's images and archives) are
		/// of these types.
		/// </summary>
		public static bool IsGeneratedPostInit(DesktopFileType _fileType)
		{
			return _fileType == DesktopFileType.Image || _fileType == DesktopFileType.Binary;
		}
	}
}
