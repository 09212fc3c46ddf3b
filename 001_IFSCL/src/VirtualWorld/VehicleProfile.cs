using System;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	public class VehicleProfile
	{
		public LyokoGuide current;
		public VirtualBuild build;
		public bool inTransporteur;

		public bool IsDriver()
		{
			throw new NotImplementedException("VehicleProfile.IsDriver");
		}

		public bool IsPassenger()
		{
			throw new NotImplementedException("VehicleProfile.IsPassenger");
		}

		public bool IsOverV()
		{
			throw new NotImplementedException("VehicleProfile.IsOverV");
		}

		public void GetIn_Overvehicle(LyokoGuide _vehicle)
		{
			throw new NotImplementedException("VehicleProfile.GetIn_Overvehicle");
		}

		public void GetOut_OverVehicle(bool _direct = false)
		{
			throw new NotImplementedException("VehicleProfile.GetOut_OverVehicle");
		}

		public void GetIn_SkidbladnirOrNavskid(LyokoGuerrier _lg, SeaVehicle _seaVehicle)
		{
			throw new NotImplementedException("VehicleProfile.GetIn_SkidbladnirOrNavskid");
		}

		public void GetOut_SeaVehicle(bool _b0, bool _b1, string _nom)
		{
			throw new NotImplementedException("VehicleProfile.GetOut_SeaVehicle");
		}

		public void GetIn_Transporteur()
		{
			throw new NotImplementedException("VehicleProfile.GetIn_Transporteur");
		}

		public void GetOut_Transporteur(Territoire _destination)
		{
			throw new NotImplementedException("VehicleProfile.GetOut_Transporteur");
		}
	}
}
