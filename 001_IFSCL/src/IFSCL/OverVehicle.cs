using System;
using System.Linq;
using IFSCL.Programs;
using IFSCL.VirtualWorld;

namespace IFSCL
{
	/// <summary>
	/// A vehicle of the virtual world (overbike, overboard, overwing) that a warrior drives once
	/// materialized.
	/// </summary>
	public class OverVehicle : VirtualBuild
	{
		public bool canMaterialize;
		public bool nextMaterBuggued;
		public TimeUnitDateManager time_TillReuse;

		public static OverVehicle GetByName(string _nom)
		{
			return new[] { VarG.overbike, VarG.overboard, VarG.overwing }.FirstOrDefault(o => o != null && o.nom == _nom);
		}

		public static bool IsOverV(string _nom)
		{
			return GetByName(_nom) != null;
		}

		public bool IsMater() => throw new NotImplementedException("OverVehicle.IsMater");
		public bool IsUsed() => throw new NotImplementedException("OverVehicle.IsUsed");
		public bool IsThereDriver() => throw new NotImplementedException("OverVehicle.IsThereDriver");
		public LyokoGuide GetGuide() => throw new NotImplementedException("OverVehicle.GetGuide");
		public bool AskForEnergy() => throw new NotImplementedException("OverVehicle.AskForEnergy");
		public bool StartMaterialisation() => throw new NotImplementedException("OverVehicle.StartMaterialisation");
		public void Devirtualiser(DematerOriginType _origin) => throw new NotImplementedException("OverVehicle.Devirtualiser");
		public void LeaveAllDrivers() => throw new NotImplementedException("OverVehicle.LeaveAllDrivers");
		public void RazCompilationTime(bool _direct) => throw new NotImplementedException("OverVehicle.RazCompilationTime");
		public void OnCloseWindow(PrgOvervehicule _program) => throw new NotImplementedException("OverVehicle.OnCloseWindow");
	}
}
