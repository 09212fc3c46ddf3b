using System;
using System.Collections.Generic;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	public class SeaVehicle : VirtualBuild
	{
		public static List<SeaVehicle> listeSeaVehicles = new List<SeaVehicle>();

		public LyokoGuerrier seaDriver;
		public LyokoGuide linkedLGuide;
		public Territoire lastRegisteredSector;
		public SeaVehicleDockType dockedType;

		public static SeaVehicle GetByName(string _nom)
		{
			return listeSeaVehicles.Find(_sv => _sv.nom == _nom);
		}

		public LyokoGuide GetGuide(bool _nullable = false)
		{
			return linkedLGuide;
		}

		public bool IsMater()
		{
			throw new NotImplementedException("SeaVehicle.IsMater");
		}

		public bool IsDocked()
		{
			throw new NotImplementedException("SeaVehicle.IsDocked");
		}

		public bool IsThereDriver()
		{
			return seaDriver != null;
		}

		public float GetHull_Hp_FillAmount()
		{
			throw new NotImplementedException("SeaVehicle.GetHull_Hp_FillAmount");
		}

		public float GetShield_Hp_FillAmount()
		{
			throw new NotImplementedException("SeaVehicle.GetShield_Hp_FillAmount");
		}

		public void Devirtualiser(DematerOriginType _origin)
		{
			throw new NotImplementedException("SeaVehicle.Devirtualiser");
		}

		public CharacterBase GetConducteur()
		{
			throw new NotImplementedException("SeaVehicle.GetConducteur");
		}
	}
}
