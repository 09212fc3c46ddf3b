using System;
using IFSCL.Programs;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL
{
	/// <summary>
	/// Sprites and assets of the data dictionaries, found by label and key, and the loaded
	/// sprite sheets.
	/// </summary>
	public static class DataLoader
	{
		public static Sprite[] camScanPortraits_sp;
		public static Sprite[] cryptoNumber_sp;
		public static Sprite[] phoneLocPortraits_sp;
		public static Sprite[] superscanLocalisateur_sp;
		public static Sprite[] territoiresLogosGrey_sp;

		public static Sprite GetByKey(DataDictionaryLabel _label, string _key, bool _canBeNull = false) => throw new NotImplementedException("DataLoader.GetByKey");
		public static T GetByKey<T>(DataDictionaryLabel _label, string _key, bool _canBeNull = false) => throw new NotImplementedException("DataLoader.GetByKey");
		public static void SetByKey_DnaPortrait(Image _image, CharacterBase _character, bool is3D = false) => throw new NotImplementedException("DataLoader.SetByKey_DnaPortrait");
	}
}
