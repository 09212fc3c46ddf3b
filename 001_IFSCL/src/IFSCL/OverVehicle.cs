/*
 * Finds one of the three global vehicles by name or by linked guide, and moves a vehicle through
 * its materialization states. StartMaterialisation sets Building when the vehicle is allowed to
 * materialize. Devirtualiser undoes it: drivers get out, the linked guide is devirtualized, the
 * flags reset, the status goes back to VIRTUALIZED and the vehicle's view is told. A vehicle
 * counts as materialized only with both a linked guide and the MATERIALIZED status.
 */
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

		internal LyokoGuide linkedGuide;

		public static OverVehicle GetByName(string _nom)
		{
			// Checks the three global vehicles in order, ignoring case and skipping empty slots;
			// gives null when none matches.
			return new[] { VarG.overbike, VarG.overboard, VarG.overwing }.FirstOrDefault(o => o != null && string.Equals(o.nom, _nom, StringComparison.OrdinalIgnoreCase));
		}

		public static bool IsOverV(string _nom)
		{
			return GetByName(_nom) != null;
		}

		internal static OverVehicle GetByGuide(LyokoGuide _guide)
		{
			return new[] { VarG.overbike, VarG.overboard, VarG.overwing }.FirstOrDefault(o => o != null && o.linkedGuide == _guide);
		}

		/// <summary>
		/// A MATERIALIZED status with no linked guide does not count.
		/// </summary>
		public bool IsMater() => linkedGuide != null && GetStatus() == VirtualBuildStatus.MATERIALIZED;

		public bool IsUsed() => IsMater() || GetStatus() == VirtualBuildStatus.MATERIALIZED_BUGGED || GetStatus() == VirtualBuildStatus.Building;

		public bool IsThereDriver() => utilisateurListe.Count > 0;

		public LyokoGuide GetGuide() => linkedGuide;

		/// <summary>
		/// Materializing takes the vehicle's energy allocation from the player's camp.
		/// </summary>
		public bool AskForEnergy()
		{
			// With no player camp, no energy check is made and the answer is yes; otherwise a
			// shortfall is reported in red.
			if (Camps.jeremie == null || Camps.jeremie.energyProvider.HasEnoughEnergy(energyAllocation)) return true;
			MSG.PrintText(GetTranslatedName() + VarG.twoPoints + MSG.GetWord("notEnoughEnergy"), OSTarget.SC, MSGcolor.red);
			return false;
		}

		public bool StartMaterialisation()
		{
			// A vehicle that is Building or bugged passes this check and is set to Building again.
			if (!canMaterialize || IsMater()) return false;
			SetStatus(VirtualBuildStatus.Building);
			return true;
		}

		public void Devirtualiser(DematerOriginType _origin)
		{
			// Nothing to undo when there is no guide and the vehicle is neither building nor
			// bugged.
			if (linkedGuide == null && GetStatus() != VirtualBuildStatus.Building && GetStatus() != VirtualBuildStatus.MATERIALIZED_BUGGED) return;
			// Runs while linkedGuide is still set, because LeaveAllDrivers reads the guide's
			// nested guides.
			LeaveAllDrivers();
			if (linkedGuide != null) linkedGuide.Devirtualiser(PreLw_DevirtType.force, _origin);
			linkedGuide = null;
			canMaterialize = false;
			nextMaterBuggued = false;
			SetStatus(VirtualBuildStatus.VIRTUALIZED);
			ProgramsBridge.overvehiculeViewByName?.Invoke(nom)?.OnDemater(_origin);
		}

		public void LeaveAllDrivers()
		{
			// The matching guides are copied to a list first, so the loop does not enumerate
			// nestedLG itself while drivers get out.
			if (linkedGuide != null)
				foreach (LyokoGuide _g in linkedGuide.nestedLG.Where(_g => _g.lgType == LgTypes.LW).ToList())
					_g.vehicleProfile.GetOut_OverVehicle(true);
			utilisateurListe.Clear();
		}

		public void RazCompilationTime(bool _direct)
		{
			if (time_TillReuse.IsRUNNING()) time_TillReuse.DESACTIVER();
		}

		/// <summary>
		/// The window closes: a materialization not finished is given up.
		/// </summary>
		public void OnCloseWindow(PrgOvervehicule _program)
		{
			canMaterialize = false;
			// A materialized vehicle keeps its status; any other vehicle goes back to VIRTUALIZED.
			if (!IsMater()) SetStatus(VirtualBuildStatus.VIRTUALIZED);
		}
	}
}
