/*
 * Answers questions about the whole team by scanning LyokoGuerrier.listeLG, LyokoGuide.liste and
 * the VarG scan, transfer and devirtualization lists; the getters return the first matching
 * warrior or null, except the random pick.
 */
using System;
using System.Linq;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// Questions asked about the whole team.
	/// </summary>
	public static class LyokoGuerrierUtils
	{
		/// <summary>
		/// A warrior standing on that vehicle's pod, not aboard yet.
		/// </summary>
		public static LyokoGuerrier GetLwReadyForEmbarquement(SeaVehicle _seaVehicle)
		{
			// Ready to embark means virtualized, on the vehicle's pod and not already in the
			// Skidbladnir or a Navskid.
			return LyokoGuerrier.listeLG.FirstOrDefault(_lg => _lg.IsVirt() && !_lg.IsInSkidbladnirOrNavskid() && IsOnPodOf(_lg, _seaVehicle));
		}

		public static LyokoGuerrier GetLwReadyForDebarquement(SeaVehicle _seaVehicle)
		{
			// Disembarking and translating use the same test, so both return the same warrior.
			return LyokoGuerrier.listeLG.FirstOrDefault(_lg => _lg.IsVirt() && _lg.GetCurrentSeaV() == _seaVehicle && !_lg.IsTranslatedOnReplika());
		}

		public static LyokoGuerrier GetLwReadyForTranslation(SeaVehicle _seaVehicle)
		{
			return LyokoGuerrier.listeLG.FirstOrDefault(_lg => _lg.IsVirt() && _lg.GetCurrentSeaV() == _seaVehicle && !_lg.IsTranslatedOnReplika());
		}

		public static LyokoGuerrier GetLwReadyForDetranslation(SeaVehicle _seaVehicle)
		{
			// The opposite of the translation test: aboard this vehicle and already translated
			// onto the Replika.
			return LyokoGuerrier.listeLG.FirstOrDefault(_lg => _lg.IsVirt() && _lg.GetCurrentSeaV() == _seaVehicle && _lg.IsTranslatedOnReplika());
		}

		public static LyokoGuerrier GetLwSetOnPod(SeaVehicle _seaVehicle)
		{
			return LyokoGuerrier.listeLG.FirstOrDefault(_lg => _lg.IsVirt() && IsOnPodOf(_lg, _seaVehicle));
		}

		static bool IsOnPodOf(LyokoGuerrier _lg, SeaVehicle _seaVehicle)
		{
			LyokoElement _pod = _lg.GetGuide().skidPodProfile.GetCurrentPod();
			// A pod belongs to the vehicle when the pod's object name contains the vehicle's nom;
			// a null vehicle or no pod gives false.
			return _seaVehicle != null && _pod != null && _pod.name.Contains(_seaVehicle.nom);
		}

		public static LyokoGuerrier GetRandomLW_ToJeremify()
		{
			var _candidates = LyokoGuerrier.listeLG.Where(_lg => _lg.IsVirt() && _lg.IsInTeam() && _lg != VarG.jeremie && _lg.controle == XanaControlStatus.none).ToList();
			// Range with ints excludes the upper bound, so every candidate from index 0 to Count-1
			// can be drawn; no candidate gives null.
			return _candidates.Count == 0 ? null : _candidates[UnityEngine.Random.Range(0, _candidates.Count)];
		}

		public static int GetScanCountNoHealth()
		{
			// Counts scanned characters whose warrior is not doing a health scan.
			return VarG.scanliste.Count(_c => !LyokoGuerrier.GetByCharacter(_c).IsHealthScan());
		}

		public static bool IsThereBeingScanned()
		{
			return VarG.scanliste.Count > 0 || VarG.transfertliste.Count > 0;
		}

		public static bool IsThereFalling()
		{
			return LyokoGuide.liste.Any(_g => _g != null && (_g.lgTransition == LgTransitions.OnChute || _g.lgTransition == LgTransitions.ChuteDansCyberSea));
		}

		public static bool IsThereInDevirt()
		{
			return VarG.devirtliste.Count > 0;
		}

		public static bool IsThereInFrontAndErasing(Supercalculateur _sc = null)
		{
			// With a supercomputer given, the warrior's origin sector must exist and belong to it.
			return LyokoGuerrier.listeLG.Any(_lg => _lg.IsFront() && _lg.frontiereProfil.IsErasing()
				&& (_sc == null || (_lg.frontiereProfil.sectorOrigin != null && _lg.frontiereProfil.sectorOrigin.GetSuperc() == _sc)));
		}

		public static bool IsThereInTransporter()
		{
			return LyokoGuerrier.listeLG.Any(_lg => _lg.IsInTransporteur());
		}

		public static bool IsThereRepairingDNA()
		{
			return LyokoGuerrier.listeLG.Any(_lg => _lg.dnaProtocols.isRepairing);
		}

		public static bool IsThereUsingTowerInterface(Tour _tour, LyokoGuerrier _except)
		{
			// Another virtualized warrior at the data interface inside this tower, matched by
			// universe ID.
			return LyokoGuerrier.listeLG.Any(_lg => _lg != _except && _lg.IsVirt() && _lg.GetGuide().inTour
				&& _lg.GetGuide().UnivIDAccessibleTower == _tour.inUniverseID && _lg.GetGuide().dataInterfaceProfile.atInterface);
		}

		public static bool IsThereWithStolenDna()
		{
			return LyokoGuerrier.listeLG.Any(_lg => _lg.dnaProtocols.GetState() == DnaModes.Stolen);
		}
	}
}
