using System;
using IFSCL.Programs;
using UnityEngine;

namespace IFSCL
{
	public class VideoDiaryFile : ScriptableObject
	{
		public static VideoDiaryFile[] liste = new VideoDiaryFile[0];

		public DiarySource source;

		public static VideoDiaryFile GetFile(string nom)
		{
			throw new NotImplementedException("VideoDiaryFile.GetFile");
		}

		public FolderFileREF GetFileRef()
		{
			throw new NotImplementedException("VideoDiaryFile.GetFileRef");
		}

		public string GetDate()
		{
			throw new NotImplementedException("VideoDiaryFile.GetDate");
		}

		public string GetDate2()
		{
			throw new NotImplementedException("VideoDiaryFile.GetDate2");
		}

		public int GetDayNumber()
		{
			throw new NotImplementedException("VideoDiaryFile.GetDayNumber");
		}

		public void Decypher()
		{
			throw new NotImplementedException("VideoDiaryFile.Decypher");
		}
	}
}
