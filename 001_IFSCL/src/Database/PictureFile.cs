using System.Collections.Generic;
using UnityEngine;

namespace IFSCL.Database
{
	/// <summary>
	/// A picture file of the desks, found by its UUID.
	/// </summary>
	public class PictureFile
	{
		public static List<PictureFile> liste = new List<PictureFile>();

		public string UUID;
		public Sprite sprite;
		public Vector2 windowSize;

		public static PictureFile GetFileByUUID(string _uuid)
		{
			return liste.Find(f => f.UUID == _uuid);
		}

		public FolderFileREF GetFileRef() => FolderFileREF.GetByUUID(UUID);
	}
}
