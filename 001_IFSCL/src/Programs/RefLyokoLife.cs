using System;

namespace IFSCL.Programs
{
	/// <summary>
	/// A life form of the virtual world (warrior, monster, clone) as named in texts.
	/// </summary>
	public class RefLyokoLife
	{
		string nom;

		public static RefLyokoLife Get(string _nom)
		{
			return new RefLyokoLife { nom = _nom ?? "" };
		}

		public string GetTranslatedName()
		{
			LyokoGuerrier _lg = LyokoGuerrier.GetByName(nom);
			return _lg != null ? _lg.nomTraduit : MSG.GetCharacter(nom.ToLower());
		}
	}
}
