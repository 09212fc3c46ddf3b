using System.Linq;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// Lookups in a sprite sheet (the sprites cut from one texture).
	/// </summary>
	public static class SpriteSheet
	{
		public static Sprite GetByNameInSpritesheet(this Sprite[] _sheet, string _name, bool _canBeNull = false)
		{
			Sprite sprite = _sheet.FirstOrDefault(s => s.name == _name);
			if (sprite == null && !_canBeNull) Debug.LogError(_name + " not found in the sprite sheet");
			return sprite;
		}
	}
}
