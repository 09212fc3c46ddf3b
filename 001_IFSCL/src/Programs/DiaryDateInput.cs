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

		public void AddChar(char _char)
		{
			throw new NotImplementedException("DiaryDateInput.AddChar");
		}

		public void SetField(string text)
		{
			inputField.text = text;
		}
	}
}
