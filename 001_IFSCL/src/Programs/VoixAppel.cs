/*
 * A fixed set of four call voices, built once and registered in a private list for lookup by name;
 * GetByName returns null for an unknown name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IFSCL.Programs
{
	public class VoixAppel
	{
		public static readonly VoixAppel dunbar = new VoixAppel("dunbar");
		public static readonly VoixAppel stern = new VoixAppel("stern");
		public static readonly VoixAppel dellarobbia = new VoixAppel("dellarobbia");
		public static readonly VoixAppel ishiyama = new VoixAppel("ishiyama");

		/// <summary>
		/// Has no initializer: static fields initialize in textual order, so this is still null
		/// when the four instances above are constructed.
		/// </summary>
		private static List<VoixAppel> liste;

		public string nom;
		public bool noS4costume;

		private VoixAppel(string _nom)
		{
			nom = _nom;
			(liste ??= new List<VoixAppel>()).Add(this);
		}

		public static VoixAppel GetByName(string _nom)
		{
			return liste.FirstOrDefault(v => v.nom == _nom);
		}

		public string GetTranslatedName()
		{
			return MSG.GetCharacter(nom);
		}

		public string GetTranslatedRaisonBlocage()
		{
			return MSG.GetCharacter(nom + "DESCR");
		}

		public bool IsCounterVoice(VoixAppel voix)
		{
			// True for any non-null voice other than this one.
			return voix != null && voix != this;
		}
	}
}
