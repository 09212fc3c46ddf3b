/*
 * Diary text entries are assets gathered in a static list and found by asset name or UUID. Each
 * one points to its folder file by UUID, carries a date, and gives its paragraphs translated
 * through the stored text keys.
 */
using System;
using System.Linq;
using UnityEngine;

namespace IFSCL
{
	public class TextDiaryFile : ScriptableObject
	{
		public static TextDiaryFile[] liste = new TextDiaryFile[0];
		public string UUID;
		public DateTime date;
		/// <summary>The keys of its paragraphs in the diaries' text table.</summary>
		public string[] paragraphKeys = new string[0];

		public static TextDiaryFile GetFile(string nom, bool canBeNull = false)
		{
			// The name must match exactly. A missing name returns null and logs an error, unless
			// canBeNull is set.
			TextDiaryFile found = liste.FirstOrDefault(f => f.name == nom);
			if (found == null && !canBeNull)
			{
				Debug.LogError("cannot find TextDiaryFile " + nom);
			}
			return found;
		}

		public static TextDiaryFile GetFileByUUID(string uuid)
		{
			return liste.FirstOrDefault(f => f.UUID == uuid);
		}

		public static string GetMonthFirstThreeLetters(int month)
		{
			// Uses invariant month names, so month 10 gives "Oct" in every language.
			return System.Globalization.DateTimeFormatInfo.InvariantInfo.GetAbbreviatedMonthName(month).Substring(0, 3);
		}

		public FolderFileREF GetFileRef()
		{
			return FolderFileREF.GetByUUID(UUID);
		}

		public DateTime GetDate()
		{
			return date;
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
			return paragraphKeys.Length;
		}

		public string GetParagraphTranslated(int paragraph)
		{
			return MSG.GetDalrenorDiary(paragraphKeys[paragraph]);
		}
	}
}
