using System;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	/// <summary>
	/// A file button of Franz's diary window.
	/// </summary>
	public class FranzFileButton : Button
	{
		public VideoDiaryFile diaryFile;

		public void SetDiaryFile(VideoDiaryFile _file)
		{
			diaryFile = _file;
		}

		public void SetSprite(Sprite _sprite)
		{
			image.sprite = _sprite;
		}

		public void SetLockedStatus(bool locked)
		{
			interactable = !locked;
		}
	}
}
