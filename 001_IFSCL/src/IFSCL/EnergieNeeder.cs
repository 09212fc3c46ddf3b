using System;
using System.Collections.Generic;
using System.Linq;

namespace IFSCL
{
	/// <summary>
	/// What a program (or a tower) draws for one expense, camp by camp; every one made is listed
	/// in liste.
	/// </summary>
	public class EnergieNeeder
	{
		public static List<EnergieNeeder> liste = new List<EnergieNeeder>();

		public Depense typeDepense;
		public string typeDepenseAddString;

		readonly Dictionary<Camp, int> energies = new Dictionary<Camp, int>();

		public EnergieNeeder(Depense _typeDepense, int _energy = 0, string _typeDepenseAddString = "")
		{
			typeDepense = _typeDepense;
			typeDepenseAddString = _typeDepenseAddString;
			liste.Add(this);
		}

		internal void Receive(Camp _camp, int _amount)
		{
			energies.TryGetValue(_camp, out int _current);
			energies[_camp] = _current + _amount;
		}

		int Total() => energies.Values.Sum();

		/// <summary>
		/// The camp's share of the energy held, from 0 to 1.
		/// </summary>
		public float GetTauxByName(Camp _camp)
		{
			int _total = Total();
			return _total == 0 ? 0f : (float)GetCamp_energie(_camp) / _total;
		}

		public int GetCamp_energie(Camp _camp)
		{
			return energies.TryGetValue(_camp, out int _e) ? _e : 0;
		}

		public void RendreEnergieCamp(Camp _camp)
		{
			int _e = GetCamp_energie(_camp);
			energies.Remove(_camp);
			Camps _owner = Camps.GetByName(_camp);
			if (_owner != null && _owner.energyProvider != null) _owner.energyProvider.tauxACTUEL += _e;
		}

		public void GiveBackEnergy(bool _all = false, bool _direct = false)
		{
			foreach (Camp _camp in energies.Keys.ToList()) RendreEnergieCamp(_camp);
		}

		public Camp GetCampDominant()
		{
			return energies.Where(_e => _e.Value > 0).OrderByDescending(_e => _e.Value).Select(_e => _e.Key).DefaultIfEmpty(Camp.neutre).First();
		}

		public Camp GetCampMineur()
		{
			return energies.Where(_e => _e.Value > 0).OrderByDescending(_e => _e.Value).Skip(1).Select(_e => _e.Key).DefaultIfEmpty(Camp.neutre).First();
		}

		public Camp GetCampMineur_name()
		{
			return GetCampMineur();
		}

		public Camp GetCampDominant_name()
		{
			return GetCampDominant();
		}
	}
}
