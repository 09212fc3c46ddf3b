using System;
using TMPro;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// One part (day, month or year) of the date typed in the diary writer.
	/// </summary>
	public class DiaryDateInput : MonoBehaviour
	{
		public TextMeshProUGUI inputField;
		public GameObject blocker;
		public int maxCharacters;

		public int GetTotalChars()
		{
			return inputField.text.Length;
		}

		/// <summary>
		/// A typed character is added while the part is not full.
		/// </summary>
		public void AddChar(char _char)
		{
			if (GetTotalChars() < maxCharacters) inputField.text += _char;
		}

		public void SetField(string text)
		{
			inputField.text = text;
		}
	}
}
