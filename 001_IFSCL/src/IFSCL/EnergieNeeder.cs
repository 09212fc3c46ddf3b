using System;
using System.Collections.Generic;
using System.Linq;

namespace IFSCL
{
	/// <summary>
	/// What a program (or a tower) draws for one expense. Energy sent to a program's expense is
	/// counted as grey (the player's spending); a tower holds its activating camp's energy. Every
	/// one made is listed in liste.
	/// </summary>
	public class EnergieNeeder
	{
		public static List<EnergieNeeder> liste = new List<EnergieNeeder>();

		public Depense typeDepense;
		public string typeDepenseAddString;

		readonly List<(Camp camp, EnergyProvider source, int amount)> received = new List<(Camp, EnergyProvider, int)>();

		public EnergieNeeder(Depense _typeDepense, int _energy = 0, string _typeDepenseAddString = "")
		{
			typeDepense = _typeDepense;
			typeDepenseAddString = _typeDepenseAddString;
			liste.Add(this);
		}

		internal void Receive(Camp _camp, int _amount, EnergyProvider _source)
		{
			received.Add((_camp, _source, _amount));
		}

		/// <summary>
		/// The camp's share of the energy held, from 0 to 1.
		/// </summary>
		public float GetTauxByName(Camp _camp)
		{
			int _total = received.Sum(_r => _r.amount);
			return _total == 0 ? 0f : (float)GetCamp_energie(_camp) / _total;
		}

		public int GetCamp_energie(Camp _camp)
		{
			return received.Where(_r => _r.camp == _camp).Sum(_r => _r.amount);
		}

		/// <summary>
		/// The energy held for that camp goes back to where it came from.
		/// </summary>
		public void RendreEnergieCamp(Camp _camp)
		{
			foreach (var _r in received.Where(_r => _r.camp == _camp).ToList())
			{
				EnergyProvider _to = _r.source ?? Camps.GetByName(_camp)?.energyProvider;
				if (_to != null) _to.tauxACTUEL += _r.amount;
				received.Remove(_r);
			}
		}

		public void GiveBackEnergy(bool _all = false, bool _direct = false)
		{
			foreach (Camp _camp in received.Select(_r => _r.camp).Distinct().ToList()) RendreEnergieCamp(_camp);
		}

		public Camp GetCampDominant()
		{
			return Ranked().DefaultIfEmpty(Camp.neutre).First();
		}

		public Camp GetCampMineur()
		{
			return Ranked().Skip(1).DefaultIfEmpty(Camp.neutre).First();
		}

		IEnumerable<Camp> Ranked()
		{
			return received.GroupBy(_r => _r.camp).Select(_g => (camp: _g.Key, total: _g.Sum(_r => _r.amount)))
				.Where(_c => _c.total > 0).OrderByDescending(_c => _c.total).Select(_c => _c.camp);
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
