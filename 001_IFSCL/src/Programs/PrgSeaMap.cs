/*
 * Drives the sea map program. It shows and hides the 3D sea map and turns route requests into a
 * route calculation toward a hub. A request can name a supercomputer, a hub, an identifier or map
 * coordinates. It also plays sounds for route and discovery events. View callbacks and calls
 * arriving through ProgramsBridge are passed on to the graph prefab. While a sync window is set,
 * new sync requests are refused; a sync window receives a scan result pulled from the Supersonar
 * or Hyperscan program.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using IFSCL.Database;
using IFSCL.VirtualWorld;
using IFSCL.AbstractWorld;
using static IFSCL.MSG;

namespace IFSCL.Programs {
    public class PrgSeaMap : ProgramsF<FSeaMapPrefab>, ISeaMapView {
        public Animator animator;
		#region View
		/// <summary>
		/// Assigned by AskSyncInfoFrom when a scan result is injected; GetSyncWindow returns it,
		/// and while it is non-null further sync requests fail with an anomaly.
		/// </summary>
		private MiniWindow syncWindow;

		/// <summary>
		/// Each explicit ISeaMapView member forwards straight to the graph with the same arguments;
		/// nothing is kept here.
		/// </summary>
		void ISeaMapView.OnSelectObject (GameObject _gb) => graph.OnSelectObject (_gb);
		void ISeaMapView.OnOverObject (GameObject _gb) => graph.OnOverObject (_gb);
		void ISeaMapView.OnExitObject (GameObject _gb) => graph.OnExitObject (_gb);
		
		bool ISeaMapView.displaysHubsInfo => graph.displaysHubsInfo;
		void ISeaMapView.DisplayOutOfBounds (bool _onOff) => graph.DisplayOutOfBounds (_onOff);
		void ISeaMapView.OnRouteCalculationSucceded () => graph.OnRouteCalculationSucceded ();
		void ISeaMapView.OnUnZoomCompleted () => graph.OnUnZoomCompleted ();
		void ISeaMapView.OnUnZoomStarted () => graph.OnUnZoomStarted ();
		void ISeaMapView.OnZoomCompleted () => graph.OnZoomCompleted ();
		void ISeaMapView.OnZoomStarted () => graph.OnZoomStarted ();
		void ISeaMapView.UpdateZoomBtn () => graph.UpdateZoomBtn ();

        /// <summary>
        /// Runs before the first scene loads; each delegate looks up the PrgSeaMap instance through
        /// GetA_SC when it is called rather than holding one.
        /// </summary>
        [RuntimeInitializeOnLoadMethod (RuntimeInitializeLoadType.BeforeSceneLoad)]
		private static void RegisterProgramsBridge(){
            // The null-conditional turns list updates into a no-op when no instance is found.
            IFSCL.ProgramsBridge.seaMapScGraphUpdateLists = () => { GetA_SC<PrgSeaMap> (false)?.graph.UpdateLists (); };
            IFSCL.ProgramsBridge.seaMapScUpdateDangerContent = () => { GetA_SC<PrgSeaMap> (false).graph.UpdateDangerContent (); };
            IFSCL.ProgramsBridge.seaMapScOnSkidTakingRoute = (SupercalculateurHub _hub) => { GetA_SC<PrgSeaMap> (false).OnSkidTakingRoute (_hub); };
            IFSCL.ProgramsBridge.seaMapScOnSkidTakingRouteEnded = (SupercalculateurHub _hub) => { GetA_SC<PrgSeaMap> (false).OnSkidTakingRouteEnded (_hub); };
            IFSCL.ProgramsBridge.seaMapScView = () => { return GetA_SC<PrgSeaMap> (false); };
            IFSCL.ProgramsBridge.seaMapScContentOverCheckView = () => { return GetA_SC<PrgSeaMap> (false).graph.GetContentOverCheck (); };
            IFSCL.ProgramsBridge.seaMapScOnRawOver = (Vector2 _crd,Vector3 _origin) => { GetA_SC<PrgSeaMap> (false).graph.OnRawOver (_crd, _origin); };
            IFSCL.ProgramsBridge.seaMapScOnRawHit = (bool _down,Vector3 _origin) => { GetA_SC<PrgSeaMap> (false).graph.OnRawHit (_down, _origin); };
        }

		protected override MiniWindow GetSyncWindow () => syncWindow;

        /// <summary>
        /// Marks this program as having a sync window once its graph exists.
        /// </summary>
        public override void OnGraphCreated () {
			hasSyncWindow = true;
		}

		#endregion

		
		/// <summary>
		/// Adds one refusal to the base checks: in lyoko mode with the displayerLagCode story
		/// constant on, an anomaly is reported whatever _withErrorMsg says, and false is returned.
		/// </summary>
		public override bool CanExecute (bool _withErrorMsg = false) {
			if (base.CanExecute (_withErrorMsg)){
				if (VarG.gameMode == GameMode.lyoko && StoryConstantList.GetREF(StoryConstantType.displayerLagCode).IsOn()){
					CompAnomaly (AnomalyString.failToAccessSearchingStation);
					return false;
				}
				return true;
			}
			return false;
		}


		/// <summary>
		/// SetCurrentTarget with no argument passes null to both graph target calls on every
		/// opening.
		/// </summary>
		public override void OnOpenStarted (bool direct) {
			SMap3D.Display ();
			SMap3D.CheckVisibility (true);
			SetCurrentTarget ();
		}


		/// <summary>
		/// Called through the bridge when the skid leaves origin: the route line, the hub's map
		/// object and the 3D skid each get their departure step, then a sound plays.
		/// </summary>
		public void OnSkidTakingRoute(SupercalculateurHub origin){
			graph.toile.PlayTakingRoute ();
			origin.cached_SmapObject.OnSkidDepartsFromHub ();
			SMap3D.Instance.MoveSkidThroughHub ();
			ASF_PlayOneShot (Singleton<BanqueSonore>.Instance.data.smapRouteTaken);
		}
		public GameObject GetCurrentTarget () => graph.currentTarget;
		public void OnSkidTakingRouteEnded(SupercalculateurHub destination){
			destination.cached_SmapObject.OnSkidArrivesToHub ();
			SMap3D.Instance.ClearRoute (false, false);
			ASF_PlayOneShot (Singleton<BanqueSonore>.Instance.data.smapRouteTakenEnded);
		}

		public void OnRouteDismissed(bool replacedWithNewRoute){
			graph.OnDismissRoute (replacedWithNewRoute);
		}


		/// <summary>
		/// The integer is tried first as a supercomputer world ID, then as a hub identifier, and
		/// only a discovered match is used. An ID that matches an undiscovered supercomputer and a
		/// discovered hub routes to the hub. With no discovered match, cannotFindDestination is
		/// reported.
		/// </summary>
		public void CalculerRoute(int worldIdentifier_or_hubIdentifier){
			var sc = Supercalculateur.GetByWorldID (worldIdentifier_or_hubIdentifier);
			if (sc != null && sc.IsDiscovered ()){
				CalculerRoute (sc);
				return;
			}

			var hub = SupercalculateurHub.GetByIdentifier (worldIdentifier_or_hubIdentifier);
			if (hub != null && hub.IsDiscovered ()){
				CalculerRoute (hub);
				return;
			}

			CompAnomalySentence ("cannotFindDestination");
		}
		public void OnReconZoneDiscovered(bool silent){
			if (IsOpen () == false)
				return;
			if (silent == false)
				ASF_PlayOneShot (Singleton<BanqueSonore>.Instance.data.smapAppearDisappearWorld);
		}
		public void OnScDiscovered(bool silent){
			if (IsOpen () == false)
				return;
			if (silent == false)
				ASF_PlayOneShot (Singleton<BanqueSonore>.Instance.data.smapAppearDisappearWorld);
		}
		public void OnHubDiscovered(bool silent){
			if (IsOpen () == false)
				return;
			if (silent == false)
				ASF_PlayOneShot (Singleton<BanqueSonore>.Instance.data.smapAppearDisappearWorld);
		}


		public void SetCurrentTarget(GameObject gb = null){
			graph.SetCurrentTarget (gb, true);
			graph.UpdateCurrentTargetInfo (gb);
		}



		/// <summary>
		/// The current route is cleared before the new calculation toward the given hub.
		/// </summary>
		public void CalculerRoute(SupercalculateurHub _hubDestination){
			if (IsOpen () == false){
				PrintNotOpened ();
				return;
			}

			SMap3D.Instance.ClearRoute (false, true);
			SMap3D.Instance.CalculRoute (_hubDestination, false);
		}
		/// <summary>
		/// Coordinates are divided by 1000: crdX_vmap 2500 and crdZ_vmap -1200 give (2.5, 0, -1.2).
		/// The closest hub to that point is the route target, and the point is passed as the final
		/// destination.
		/// </summary>
		public void CalculerRoute(int crdX_vmap, int crdZ_vmap){
			if (IsOpen () == false){
				PrintNotOpened ();
				return;
			}

			var _hub = SMap3D.Instance.GetClosestHubFromDestination (new Vector3 (crdX_vmap / 1000f, 0f, crdZ_vmap / 1000f));
			if (_hub == null){
				// When no hub exists the request stops here, before ClearRoute, so any current
				// route stays.
				Debug.LogError ("no hub found at all");
				return;
			}

			SMap3D.Instance.ClearRoute (false, true);
			SMap3D.Instance.CalculRoute (_hub, true, new Vector3 (crdX_vmap / 1000f, 0f, crdZ_vmap / 1000f));
		}
        /// <summary>
        /// The closest hub and the final point both come from the supercomputer's coordinatesSmap.
        /// </summary>
        public void CalculerRoute(Supercalculateur _scDestination){
            if (IsOpen () == false) {
                PrintNotOpened ();
                return;
            }

			var _hub = SMap3D.GetClosestHubFromDestination (_scDestination);
			if (_hub == null){
				Debug.LogError ("no hub found at all");
				return;
			}

			SMap3D.Instance.ClearRoute (false, true);
			SMap3D.Instance.CalculRoute (_hub, true, _scDestination.coordinatesSmap);
        }


		/// <summary>
		/// Command selection uses the same graph.OnSelectObject as a view selection, through the
		/// cached map object.
		/// </summary>
		public void Select_FromCommand(Supercalculateur sc) => graph.OnSelectObject (sc.cached_SmapObject.gameObject);
		public void Select_FromCommand(SupercalculateurHub sh) => graph.OnSelectObject (sh.cached_SmapObject.gameObject);

		public void DisplayHubsInfos() => graph.DisplayHubsInfos ();




		/// <summary>
		/// Only one sync can be pending. Otherwise, the source program must be open and hold a
		/// result, and the sea map is opened if it is closed. The result is copied into the graph
		/// and cleared from the source. A MiniWindow is then created whose completion delegate
		/// finishes the sync in the graph.
		/// </summary>
		public override void AskSyncInfoFrom (SyncInfoOrigin origin){
			if (GetSyncWindow () != null){
				CompAnomaly (AnomalyString.alreadyWaitingForSync);
				return;
			}

			switch (origin){
				case SyncInfoOrigin.superscan:
					if (GetA_SC<PrgSupersonar> (false).IsOpen ()) {
						if (GetA_SC<PrgSupersonar> (false).graph.lastFoundVb != null) {
							if (GetA_SC<PrgSeaMap> (false).IsOpen () == false)
								GetA_SC<PrgSeaMap> (false).Execution (false);
							if (GetA_SC<PrgSeaMap> (false).IsOpen ()) {
								graph.injectSupersonarInfo = GetA_SC<PrgSupersonar> (false).graph.lastFoundVb;
								GetA_SC<PrgSupersonar> (false).ClearInfoFromSMap ();

								syncWindow = MiniWindow.CreateInWindow (graph.transform, 
									audioSourceFenetre,
									_gradientHaut:  new Color32 (55, 30, 65, 255),
									_gradientBas: new Color32 (83, 47, 90, 255),
									_fillColorModifier: new Color32 (235, 110, 155, 255),
									_delegateOnComplete: () => { graph.Sync_SupersonarInfoComplete (); },
									_syncTooltip:  GetA_SC<PrgSupersonar> (false).graph.syncReadyTooltip);
							}
						} else {
							// [X] becomes the Supersonar window title and [SUBJECT] the word for
							// signal.
							CompAnomalyText (GetAnomaly("noLocationFoundFromX").Replace ("[X]", GetWindowTitleName(ProgramConfigName.prgSupersonar)).Replace("[SUBJECT]",GetWord("signal")),this);
						}
					} else {
						CompAnomalyText (GetAnomaly (AnomalyString.cannotSync_programClosed.ToString ()).Replace ("[X]", GetWindowTitleName(ProgramConfigName.prgSupersonar)).Replace("[SUBJECT]",GetWord("signal")),this);
					}
					break;
				case SyncInfoOrigin.hyperscan:
					if (GetA_SC<PrgHyperscan> (false).IsOpen ()) {
						if (GetA_SC<PrgHyperscan> (false).lastFoundSc != null) {
							if (GetA_SC<PrgSeaMap> (false).IsOpen () == false)
								GetA_SC<PrgSeaMap> (false).Execution (false);
							if (GetA_SC<PrgSeaMap> (false).IsOpen ()) {
								graph.injectHyperscanInfo = GetA_SC<PrgHyperscan> (false).lastFoundSc;
								GetA_SC<PrgHyperscan> (false).ClearInfoFromSMap ();

								syncWindow = MiniWindow.CreateInWindow (graph.transform, 
									audioSourceFenetre,
									_gradientHaut:  new Color32 (55, 30, 65, 255),
									_gradientBas: new Color32 (83, 47, 90, 255),
									_fillColorModifier: new Color32 (235, 110, 155, 255),
									_delegateOnComplete: () => { graph.Sync_HyperscanInfoComplete (); },
									_syncTooltip:  GetA_SC<PrgHyperscan> (false).graph.syncReadyTooltip);
							}
						} else { //pas de résultat !
							CompAnomalyText (GetAnomaly (AnomalyString.noResultFoundFromX).Replace ("[X]", GetWindowTitleName(ProgramConfigName.prgHyperscan)).Replace("[SUBJECT]",GetWord("supercomputer")),this);
						}
					} else {
						CompAnomalyText (GetAnomaly (AnomalyString.cannotSync_programClosed.ToString ()).Replace ("[X]", GetWindowTitleName(ProgramConfigName.prgHyperscan)).Replace("[SUBJECT]",GetWord("supercomputer")),this);
					}
					break;
			}
		}




		public void DisplayRecapInfos() => graph.DisplayRecapInfos ();
		public void ClearRouteCmd(){ //boutton X des supercalculateur, vide le trajet
			PrintState ("smapRoutesCleared");
			SMap3D.Instance.ClearRoute (false, false);
			UnityEngine.Debug.Log ("clear route");
		}


		/// <summary>
		/// This is the only caller here that passes true as the first ClearRoute flag; the 3D map
		/// is hidden afterwards.
		/// </summary>
		public override void OnCloseFinished () {
			SMap3D.Instance.ClearRoute (true, false);
			SMap3D.Hide ();
		}
	}


}
