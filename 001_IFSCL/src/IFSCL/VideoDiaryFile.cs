/*
 * Video diary entries are gathered in a static list and found by exact asset name, giving null if
 * absent. Each reaches its folder file by UUID, and Decypher clears that file's cyphered flag.
 */
using System;
using System.Linq;
using IFSCL.Programs;
using UnityEngine;

namespace IFSCL
{
	public class VideoDiaryFile : ScriptableObject
	{
		public static VideoDiaryFile[] liste = new VideoDiaryFile[0];

		public DiarySource source;
		public string UUID;
		public int dayNumber;
		public DateTime date;

		public static VideoDiaryFile GetFile(string nom)
		{
			return liste.FirstOrDefault(f => f.name == nom);
		}

		public FolderFileREF GetFileRef()
		{
			return FolderFileREF.GetByUUID(UUID);
		}

		public string GetDate()
		{
			// The '/' becomes the current culture's date separator.
			return date.ToString("dd/MM/yyyy");
		}

		public string GetDate2()
		{
			return date.ToString("yyyy-MM-dd");
		}

		public int GetDayNumber()
		{
			return dayNumber;
		}

		public void Decypher()
		{
			GetFileRef().cyphered = false;
		}
	}
}
