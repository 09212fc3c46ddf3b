/*
 * Virtual pack files register themselves in a static list as they are built, and are looked up
 * there by name or by UUID. The constructor gives each file a new GUID, a palette from its type
 * and one data slice per version. GetFile wraps the name lookup and logs an error when nothing is
 * found, unless the caller accepts null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IFSCL.Programs.VPack;

namespace IFSCL.Programs
{
	public class VPackFile
	{
		public enum VPackFileType
		{
			beta,
			release,
		}

		private static readonly List<VPackFile> liste = new List<VPackFile>();

		public string nom;
		public string UUID;
		public bool isCyphered;
		public int colorPaletteID;
		public List<DataSlice> dataSlices = new List<DataSlice>();
		public HistoryData history;

		public VPackFile(string _nom, int _version, VPackFileType _type, string _description)
		{
			nom = _nom;
			UUID = Guid.NewGuid().ToString();
			// The enum's value is the palette id: beta gives 0, release gives 1.
			colorPaletteID = (int)_type;
			history = new HistoryData(_nom, _version);
			// One data slice a version, each holding the next kind of code block.
			for (int i = 0; i < _version; i++)
			{
				// Block types cycle through 1 to 4: a version of 5 gives slices 0 to 4 with types
				// 1, 2, 3, 4, 1; a version of 0 or less gives no slices.
				dataSlices.Add(new DataSlice { colorInPalette = i, codeblockType = (CodeBlockType)(1 + i % 4), ffid = i });
			}
			liste.Add(this);
		}

		public static VPackFile GetByName(string _nom)
		{
			// Linear search in construction order, so with a duplicate name the first file built
			// wins.
			return liste.FirstOrDefault(f => f.nom == _nom);
		}

		public static VPackFile GetByUUID(string _UUID)
		{
			return liste.FirstOrDefault(f => f.UUID == _UUID);
		}

		public static VPackFile GetFile(string _nom, bool canBeNull = false)
		{
			VPackFile found = GetByName(_nom);
			// Still returns null after logging; the caller must handle it.
			if (found == null && !canBeNull)
				Debug.LogError("cannot find VPackFile " + _nom);
			return found;
		}

		public FolderFileREF GetFileRef()
		{
			return FolderFileREF.GetByUUID(UUID);
		}
	}
}
