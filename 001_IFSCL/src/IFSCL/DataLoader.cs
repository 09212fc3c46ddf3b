using System;
using System.Collections.Generic;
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
		public static Sprite[] phoneLocPortraits_sp = Array.ConvertAll(Enum.GetNames(typeof(CharacterBase)), c => new Sprite { name = "sps_phoneLocPortraits_" + c });
		public static Sprite[] superscanLocalisateur_sp;
		public static Sprite[] territoiresLogosGrey_sp;

		static readonly Dictionary<(DataDictionaryLabel, string), Sprite> sprites = new Dictionary<(DataDictionaryLabel, string), Sprite>();

		/// <summary>
		/// The sprite of that key in the label's dictionary, the same each time it is asked.
		/// </summary>
		public static Sprite GetByKey(DataDictionaryLabel _label, string _key, bool _canBeNull = false)
		{
			if (!sprites.TryGetValue((_label, _key), out Sprite sprite))
				sprites[(_label, _key)] = sprite = new Sprite { name = _key };
			return sprite;
		}
		public static T GetByKey<T>(DataDictionaryLabel _label, string _key, bool _canBeNull = false) => (T)(object)GetByKey(_label, _key, _canBeNull);

		/// <summary>
		/// The image shows the character's DNA portrait, the flat one or the one of the 3D views.
		/// </summary>
		public static void SetByKey_DnaPortrait(Image _image, CharacterBase _character, bool is3D = false)
		{
			_image.sprite = GetByKey(DataDictionaryLabel.CHARACTER_PCTRS_NEWEST, _character + (is3D ? "_dna3D" : "_dna"));
		}
	}
}
