using System;
using System.Collections.Generic;

namespace IFSCL
{
	/// <summary>
	/// What a program draws for one expense; every one made is listed in liste.
	/// </summary>
	public class EnergieNeeder
	{
		public static List<EnergieNeeder> liste = new List<EnergieNeeder>();

		public Depense typeDepense;
		public string typeDepenseAddString;

		public EnergieNeeder(Depense _typeDepense, int _energy = 0, string _typeDepenseAddString = "")
		{
			typeDepense = _typeDepense;
			typeDepenseAddString = _typeDepenseAddString;
			liste.Add(this);
		}

		public float GetTauxByName(Camp _camp) => throw new NotImplementedException("EnergieNeeder.GetTauxByName");
		public int GetCamp_energie(Camp _camp) => throw new NotImplementedException("EnergieNeeder.GetCamp_energie");
		public void RendreEnergieCamp(Camp _camp) => throw new NotImplementedException("EnergieNeeder.RendreEnergieCamp");
		public void GiveBackEnergy(bool _all = false, bool _direct = false) => throw new NotImplementedException("EnergieNeeder.GiveBackEnergy");
		public Camp GetCampDominant() => throw new NotImplementedException("EnergieNeeder.GetCampDominant");
		public Camp GetCampMineur() => throw new NotImplementedException("EnergieNeeder.GetCampMineur");
		public Camp GetCampMineur_name() => throw new NotImplementedException("EnergieNeeder.GetCampMineur_name");
		public Camp GetCampDominant_name() => throw new NotImplementedException("EnergieNeeder.GetCampDominant_name");
	}
}
