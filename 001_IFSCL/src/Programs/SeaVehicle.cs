/*
 * A sea vehicle counts as materialized only while it has a guide and the MATERIALIZED status, and
 * as docked only if its dock type is also not undocked. Devirtualiser tears it down in order: a
 * Skidbladnir first devirtualizes its docked navskids, a navskid notifies its program, and every
 * virtualized warrior aboard gets out. The driver, the users and the dock are cleared next, and
 * then the guide is devirtualized and dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	/// <summary>
	/// A vehicle of the digital sea (the Skidbladnir, the navskids): its guide once materialized,
	/// its driver, where it docks.
	/// </summary>
	public class SeaVehicle : VirtualBuild
	{
		/// <summary>
		/// GetByName searches this list and returns null when no name matches.
		/// </summary>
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
			return linkedLGuide != null && GetStatus() == VirtualBuildStatus.MATERIALIZED;
		}

		public bool IsDocked()
		{
			return IsMater() && dockedType != SeaVehicleDockType.undocked;
		}

		public bool IsThereDriver()
		{
			return seaDriver != null;
		}

		public float GetHull_Hp_FillAmount()
		{
			// Example: HULL 75 gives 0.75; with no guide the result is 0.
			return linkedLGuide != null ? linkedLGuide.HULL / 100f : 0f;
		}

		public float GetShield_Hp_FillAmount()
		{
			return linkedLGuide != null ? linkedLGuide.SEA_SHIELD / 100f : 0f;
		}

		/// <summary>
		/// Dematerializes the vehicle; those aboard are left where it was.
		/// </summary>
		public void Devirtualiser(DematerOriginType _origin)
		{
			// Returns at once when there is no guide, so a second call does nothing.
			if (linkedLGuide == null) return;
			if (this is Skid.Skidbladnir) foreach (Skid.Navskid _n in Skid.Navskid.listeNavskid.Where(_n => _n.IsDocked())) _n.Devirtualiser(_origin);
			(this as Skid.Navskid)?.program?.OnNavskidDemater();
			foreach (LyokoGuerrier _lg in LyokoGuerrier.listeLG.Where(_lg => _lg.IsVirt() && _lg.GetGuide().vehicleProfile.current == linkedLGuide).ToList())
				_lg.GetGuide().vehicleProfile.GetOut_SeaVehicle(true, false, nom);
			seaDriver = null;
			utilisateurListe.Clear();
			dockedType = SeaVehicleDockType.undocked;
			linkedLGuide.Devirtualiser(PreLw_DevirtType.force, _origin);
			linkedLGuide = null;
			SetStatus(VirtualBuildStatus.devirtualized);
		}

		public CharacterBase GetConducteur()
		{
			return seaDriver != null ? seaDriver.character : CharacterBase.NONE;
		}
	}
}
