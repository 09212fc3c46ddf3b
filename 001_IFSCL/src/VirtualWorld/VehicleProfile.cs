/*
 * Tracks which vehicle a warrior's guide rides and keeps each vehicle's rider list in step with
 * it. Boarding an overvehicle or a sea vehicle first leaves any current one, adds the character to
 * the build's utilisateurListe and nests the guide in the vehicle's guide; leaving removes the
 * character and unnests. The driver is seaDriver on a sea vehicle and the first rider on any other
 * build. Sea boarding and leaving also refresh the skid transfer view through ProgramsBridge.
 */
using System;
using System.Linq;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// A warrior and the vehicles: the one they are on (current, its build), driving or riding,
	/// and the Carthage transporter.
	/// </summary>
	public class VehicleProfile
	{
		/// <summary>
		/// The vehicle's own guide that this warrior's guide is nested in; null when on foot.
		/// </summary>
		public LyokoGuide current;
		public VirtualBuild build;
		public bool inTransporteur;

		internal LyokoGuide guide;

		public bool IsDriver()
		{
			if (current == null || build == null) return false;
			LyokoGuerrier _lg = guide.Warrior;
			// Sea vehicles name their driver in seaDriver; any other build counts its first rider
			// as driver, so whoever boarded first drives.
			if (build is SeaVehicle _sv) return _lg != null && _sv.seaDriver == _lg;
			return _lg != null && build.utilisateurListe.Count > 0 && build.utilisateurListe[0] == _lg.character;
		}

		public bool IsPassenger()
		{
			// Any rider who is not the driver counts as a passenger, including when build is null
			// and IsDriver returns false.
			return current != null && !IsDriver();
		}

		public bool IsOverV()
		{
			return current != null && current.lgType == LgTypes.OVERV;
		}

		public void GetIn_Overvehicle(LyokoGuide _vehicle)
		{
			if (_vehicle == null) return;
			// Leaving first takes the character off the old build's rider list and unnests the
			// guide before it is nested in the new vehicle.
			if (current != null) GetOut_OverVehicle(true);
			current = _vehicle;
			build = OverVehicle.GetByGuide(_vehicle);
			LyokoGuerrier _lg = guide.Warrior;
			// The Contains check keeps a character from being listed twice when boarding again.
			if (build != null && _lg != null && !build.utilisateurListe.Contains(_lg.character)) build.utilisateurListe.Add(_lg.character);
			guide.NestIn(_vehicle);
		}

		public void GetOut_OverVehicle(bool _direct = false)
		{
			if (current == null) return;
			LyokoGuerrier _lg = guide.Warrior;
			if (build != null && _lg != null) build.utilisateurListe.Remove(_lg.character);
			guide.Unnest();
			current = null;
			build = null;
		}

		public void GetIn_SkidbladnirOrNavskid(LyokoGuerrier _lg, SeaVehicle _seaVehicle)
		{
			if (_seaVehicle == null || _seaVehicle.linkedLGuide == null) return;
			if (current != null) GetOut_OverVehicle(true);
			current = _seaVehicle.linkedLGuide;
			build = _seaVehicle;
			// The first to board an empty seat drives; later boarders ride as passengers.
			if (_seaVehicle.seaDriver == null) _seaVehicle.seaDriver = _lg;
			if (!_seaVehicle.utilisateurListe.Contains(_lg.character)) _seaVehicle.utilisateurListe.Add(_lg.character);
			// Boarding takes the guide off any skid pod.
			guide.skidPodProfile.currentPod = null;
			guide.NestIn(_seaVehicle.linkedLGuide);
			OnDriversUpdate();
		}

		public void GetOut_SeaVehicle(bool _direct, bool _toPod, string _nom)
		{
			// The name lookup falls back to the current build when nothing matches; if the build
			// is no sea vehicle either, no rider list changes, but the guide still leaves.
			SeaVehicle _sv = SeaVehicle.GetByName(_nom) ?? build as SeaVehicle;
			LyokoGuerrier _lg = guide.Warrior;
			if (_sv != null && _lg != null)
			{
				// Frees the driver's seat for the next boarder.
				if (_sv.seaDriver == _lg) _sv.seaDriver = null;
				_sv.utilisateurListe.Remove(_lg.character);
			}
			guide.Unnest();
			current = null;
			build = null;
			OnDriversUpdate();
		}

		/// <summary>
		/// The skid transfer's ship buttons show who is aboard each vessel.
		/// </summary>
		static void OnDriversUpdate()
		{
			// The pattern test skips the update when no view delegate is registered or it returns
			// null.
			if (ProgramsBridge.skidTransScView?.Invoke() is ISkidTransView _view) _view.OnDriversUpdate();
		}

		public void GetIn_Transporteur()
		{
			inTransporteur = true;
		}

		/// <summary>
		/// Leaves the transporter in the sector it carried the warrior to.
		/// </summary>
		public void GetOut_Transporteur(Territoire _destination)
		{
			inTransporteur = false;
			// A null destination only clears the flag. The guide moves only when the destination
			// is another sector, to its first tower or else the sector's origin; justTransported
			// is set in both cases.
			if (_destination == null) return;
			if (_destination != guide.GetTerritoire())
				guide.PlaceAt(_destination.towerList.Count > 0 ? CRDManager.C(_destination.towerList[0]) : CRDManager.C(_destination, UnityEngine.Vector3.zero), false);
			LyokoGuerrier _lg = guide.Warrior;
			if (_lg != null) _lg.virtualProtocols.justTransported = true;
		}
	}
}
