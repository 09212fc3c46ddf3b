using System.Collections;
using System.Collections.Generic;
using Sirenix.OdinInspector;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using IFSCL.VirtualWorld;
using IFSCL.AbstractWorld;
using DG.Tweening;

namespace IFSCL.Programs {
	public class FEnergyTransmPrefab : FContentPrefab<PrgEnergyTransm> {
		public EnergyCombineTourBloc[] listeEnergyCombineTourBloc = new EnergyCombineTourBloc[0];
		public EnergySoloTourBloc[] listeEnergySoloTourBloc = new EnergySoloTourBloc[0];

		[Required][Space(10)]//vars graphiques
		public Text TXTsector;
		public Text TXTcible;
		public Animator case1;
		public Animator case2;
		public Animator fondTour;
		public Animator mainAnm;
		public Image barreVerte;
		public CanvasGroup toileCanvas;
		public Toile toile;
		public GameObject skidRaw;

		public Color32 energyBlocTxt_orange;
		public Color32 energyBlocBg_orange;
		public Color32 energyBlocTxt_green;
		public Color32 energyBlocBg_green;
		public Color32 energyBlocTxt_blue;
		public Color32 energyBlocBg_blue;

		public override void PostInit (ProgramsF f) {
			base.PostInit (f);
			//ally bloc towers
			listeEnergyCombineTourBloc = GetComponentsInChildren <EnergyCombineTourBloc> (true);
			listeEnergySoloTourBloc = GetComponentsInChildren<EnergySoloTourBloc> (true);
			//reverse solo bloc towers
			System.Array.Reverse (listeEnergySoloTourBloc);
		}

		/// <summary>
		/// The 3D skid view is shown before the fade-in and hidden when the fade-out starts. The
		/// raw image is deactivated only after its 0.5 s fade finishes.
		/// </summary>
		public void DisplaySkid (bool onOff) {
			if (onOff) {
				SkidEnergyTransm3D.Instance.Show (true);
				// Alpha is set to 0 first, so the fade-in always starts from transparent.
				skidRaw.GetComponent <CanvasGroup> ().alpha = 0;
				skidRaw.GetComponent <CanvasGroup> ().DOKill ();
				skidRaw.GetComponent <CanvasGroup> ().DOFade (1, .5f);
				skidRaw.SetActive (true);
			} else {
				skidRaw.GetComponent <CanvasGroup> ().DOKill ();
				skidRaw.GetComponent <CanvasGroup> ().DOFade (0, .5f).OnComplete (() => {
					skidRaw.SetActive (false);
				});
				SkidEnergyTransm3D.Instance.Hide (true);
			}
		}

		//to remove leaked tween
		public void OnDisable () {
			skidRaw.GetComponent <CanvasGroup> ().DOKill ();
		}

		/// <summary>
		/// Returns the towers of the combine blocs that hold one, in bloc order. Empty blocs are
		/// skipped, so the result can be shorter than the bloc list or empty.
		/// </summary>
		public Tour[] GetCombineEnabledTowers () {
			List<Tour> tws = new List<Tour> ();

			for (int t = 0; t < listeEnergyCombineTourBloc.Length; t++) {
				if (listeEnergyCombineTourBloc [t].tour != null) {
					tws.Add (listeEnergyCombineTourBloc [t].tour);
				}
			}

			return tws.ToArray ();
		}

		public List <Tour> GetCombineEnabledTowers_AsList () {
			List<Tour> tws = new List<Tour> ();

			for (int t = 0; t < listeEnergyCombineTourBloc.Length; t++) {
				if (listeEnergyCombineTourBloc [t].tour != null) {
					tws.Add (listeEnergyCombineTourBloc [t].tour);
				}
			}

			return tws;
		}

		/// <summary>
		/// After a 1.5 s pause, the combine continues only if every tower is still available and no
		/// restart or FENLEREN is under way. In either failing case the transmitting flag is cleared,
		/// so the transfer does not stay marked as running.
		/// </summary>
		public IEnumerator ContinueCombineDelayed () {
			yield return new WaitForSeconds (1.5f);

			if (logicAction.IsTowerUnavailableForCombine (GetCombineEnabledTowers ())) {
				logicAction.isTransmitting = false;
				yield break;
			}

			if (RAZ.isRestarting || RAZ.isDoingFENLEREN) {
				logicAction.isTransmitting = false;
				yield break;
			}

			logicAction.ContinueCombine ();
		}

		/// <summary>
		/// Clears every combine bloc whose tour is null
		/// </summary>
		public void UpdateCombineTowersInfos () {
			for (int c = 0; c < listeEnergyCombineTourBloc.Length; c++) {
				if (listeEnergyCombineTourBloc [c].tour == null) {
					listeEnergyCombineTourBloc [c].Clear (false);
				}
			}
		}

	}
}
