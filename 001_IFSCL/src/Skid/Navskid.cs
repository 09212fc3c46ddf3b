using System;
using System.Collections.Generic;
using IFSCL.Programs;

namespace IFSCL.Skid
{
	public class Navskid : SeaVehicle
	{
		public static List<Navskid> listeNavskid = new List<Navskid>();

		public AdriftStatus adriftStatus;
		public ReconZone reconZone;
		public Action RetrievedDelegate;

		public static Navskid GetNavskidByName(string _nom, bool _nullable = false)
		{
			return listeNavskid.Find(_n => _n.nom == _nom);
		}

		public static void CreateNavskid(string _nom)
		{
			throw new NotImplementedException("Navskid.CreateNavskid");
		}

		public void SetProgramsF(PrgNavskidControl _prg)
		{
			throw new NotImplementedException("Navskid.SetProgramsF");
		}
	}
}
