using System;
using UnityEngine;

namespace IFSCL
{
	public class TextDiaryFile : ScriptableObject
	{
		public string UUID;

		public static TextDiaryFile GetFile(string nom, bool canBeNull = false)
		{
			throw new NotImplementedException("TextDiaryFile.GetFile");
		}

		public static TextDiaryFile GetFileByUUID(string uuid)
		{
			throw new NotImplementedException("TextDiaryFile.GetFileByUUID");
		}

		public static string GetMonthFirstThreeLetters(int month)
		{
			throw new NotImplementedException("TextDiaryFile.GetMonthFirstThreeLetters");
		}

		public FolderFileREF GetFileRef()
		{
			return FolderFileREF.GetByUUID(UUID);
		}

		public DateTime GetDate()
		{
			throw new NotImplementedException("TextDiaryFile.GetDate");
		}

		public int GetDay()
		{
			return GetDate().Day;
		}

		public int GetYear()
		{
			return GetDate().Year;
		}

		public int GetTotalParagraphes()
		{
			throw new NotImplementedException("TextDiaryFile.GetTotalParagraphes");
		}

		public string GetParagraphTranslated(int paragraph)
		{
			throw new NotImplementedException("TextDiaryFile.GetParagraphTranslated");
		}
	}
}
