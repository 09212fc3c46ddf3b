/*
 * Runs a status window that ties the cooling state held by SupercTemperature to animator states
 * and looping or one-shot sounds, and shows whether the current circuit configuration matches the
 * required one. A static method fills ProgramsBridge delegates at startup, so other code reaches
 * this class through the bridge, mostly through the instance returned by GetAByOS for
 * OSTarget.Surcharge. The static confirmCalibrationRequired flag, set through the bridge, shows
 * the recalibration panel and makes IsConfirmCalibrationRequired return true even when the configs
 * match. Cooling toggles set graph.isAnimatingCooldownChange, and further toggles are refused
 * until AnimEnd, ResetClim or the next opening clears it.
 */
using UnityEngine;
using IFSCL.RealWorld;
using IFSCL.RealWorld.Inventory;
using IFSCL.Database;
using UnityEngine.Video;
using TMPro;
using UnityEngine.UI;

using DG.Tweening;
using IFSCL;
using IFSCL.AbstractWorld;
using IFSCL.Save;



namespace IFSCL.Programs
{
	public class PrgScStatus : ProgramsF<FScStatusPrefab>
	{

        /// <summary>
        /// Static, so it is shared by every instance; it is written only through the bridge
        /// setters, and nothing in this class sets it back to false.
        /// </summary>
        public static bool confirmCalibrationRequired = false;

		/// <summary>
		/// Makes the delayed notebook action in CheckUpdateTo_RequiredConfig get scheduled at most
		/// once for this instance; nothing here resets it.
		/// </summary>
		bool callDelayNotebook = false;



		#region BRIDGING

		/// <summary>
		/// SubsystemRegistration runs before the first scene loads, so every delegate below is
		/// assigned before any bridge caller can use it.
		/// </summary>
		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
        static void RegisterProgramsBridge()
        {
            ProgramsBridge.scStatusSetConfirmCalibrationRequiredValue = (_v) => { confirmCalibrationRequired = _v; };
            ProgramsBridge.scStatusActiverSC = (_v) => { GetA_SC<PrgScStatus>(false).Activer(_v); };
            ProgramsBridge.scStatusIsConfirmCalibrationRequired = () => { return IsConfirmCalibrationRequired(); };
            ProgramsBridge.scStatusOnTemperatureUpdate = () => { GetAByOS<PrgScStatus>(OSTarget.Surcharge, false).OnTemperatureUpdate(); };
            ProgramsBridge.scStatusCheckUpdateToRequiredConfig = () => { GetAByOS<PrgScStatus>(OSTarget.Surcharge, false).CheckUpdateTo_RequiredConfig(); };
            ProgramsBridge.scStatusOnRealCircuitsUpdated = () => { OnRealCircuitsUpdated(); };
            ProgramsBridge.scStatusIsCalibrationMatching = () => { return IsCalibrationMatching(); };
            ProgramsBridge.scStatusCallCalibration = (_withMsgResult) => { GetAByOS<PrgScStatus>(OSTarget.Surcharge, false).CallCalibration(_withMsgResult); };
            ProgramsBridge.scStatusSetConfirmCalibrationRequired = () => { confirmCalibrationRequired = true; };
            // Card show and hide requests from the 3D side are ignored while the window is closed.
            ProgramsBridge.scStatusAnmDisplayScCards = () =>
            {
                PrgScStatus _prg = GetAByOS<PrgScStatus>(OSTarget.Surcharge, false);
                if (_prg.IsOpen()) _prg.ShowCircuits_from3Dcall();
            };
            ProgramsBridge.scStatusAnmHideScCards = () =>
            {
                PrgScStatus _prg = GetAByOS<PrgScStatus>(OSTarget.Surcharge, false);
                if (_prg.IsOpen()) _prg.HideCircuits_from3Dcall();
            };
            // This delegate and a new opening are the only places shown that release the zoom lock
            // set by CallShowCircuits and CallHideCircuits.
            ProgramsBridge.scStatusOnCircuitsHideEnd = () => { GetAByOS<PrgScStatus>(OSTarget.Surcharge, false).graph.isAnimatingCircuitsZoom = false; };
        }

        #endregion





        /// <summary>
        /// Both animation locks are cleared first, so a previous close during an animation cannot
        /// leave toggles or zoom blocked.
        /// </summary>
        public override void OnOpenStarted(bool direct)
        {
            graph.isAnimatingCooldownChange = false;
            graph.isAnimatingCircuitsZoom = false;
            ScStatus3D.Instance.Show(false);

            graph.ShowOverDelayed();
            ScStatus3D.Instance.EnableLum(SupercTemperature.instance.GetWorkingCooldown());
            graph.UpdateCircuits();



            if (SupercTemperature.instance.GetWorkingCooldown())
            {
                // Normalized time 1 jumps straight to the end of the state, so the window opens
                // already settled instead of replaying the switch-on transition.
                graph.mainAnim.Play("scStatus_On", -1, 1f);

                audioSourceFenetre.loop = true;
                audioSourceFenetre.clip = Singleton<BanqueSonore>.Instance.data.scStatusIdle;
                audioSourceFenetre.Play();
                // DOTween fade of the window's audio source volume to 0.5 over one second.
                audioSourceFenetre.DOFade(0.5f, 1f);
            }
            else
            {
                // le calme avant la tempête
                audioSourceFenetre.loop = false;
                audioSourceFenetre.Stop();
                graph.mainAnim.Play("scStatus_Off", -1, 1f);
            }
        }



        public override void OnCloseFinished()
        {
            ScStatus3D.Instance.Hide();
        }

        public override void OnOpenFinished(bool direct)
        {
            // Runs only once opening has finished, because CheckUpdateTo_RequiredConfig returns
            // early unless IsOpen(true) holds.
            CheckUpdateTo_RequiredConfig();
        }

		public void CheckUpdateTo_RequiredConfig()
		{
            // Any of these guards failing leaves the panels as they are: the window must be open,
            // no save data loading, and both the scene and the circuit manager initialised.
            if (!IsOpen(true) || SaveGameManager.isLoadingSavedGameData) return;
            if (!GameScene.initEnd) return;
            if (SupercCircuitsManager.Instance == null) return;
            if (!SupercCircuitsManager.Instance.initEnd) return;

            graph.recalibrationRequired.SetActive(confirmCalibrationRequired);
            if (confirmCalibrationRequired)
            {
                // Builds one line per required circuit with "Mk4" removed; for example a circuit
                // named AlphaMk4 followed by Beta gives "Alpha\nBeta\n".
                string circuit1 = "";
                foreach (ScConfigNames circuit in SupercCircuitsManager.Instance.requiredConfig.circuits)
                    circuit1 += circuit.ToString().Replace("Mk4", "") + "\n";

                graph.recalibrationSucceded_scConfigTXT.text = circuit1; 
                graph.recalibrationRequired_scConfigTXT.text = circuit1;
            }
            // The success panel is hidden on every check.
            graph.recalibrationSucceded.SetActive(false);


            // call notebook au perso
            if (!IsCalibrationMatching())
            {
                Debug.Log("sccircuit CALL NOTEBOOK, calibration not matching");

                // on marque la couleur des status
                string _word = "";
                int cpt = 0;
                foreach (ScConfigNames _c in SupercCircuitsManager.Instance.requiredConfig.circuits)
                {
                    _word += _c.ToString().Replace("Mk4", "") + "\n";
                    StringValue.GetAndSet("notebook_circuitConfig " + cpt, _c.ToString().Replace("Mk4", ""));
                    cpt++;
                }

                StringValue.GetAndSet("notebook_circuitsConfig", _word);

                // Only in story mode at chapter id 0 does the notebook get handed over, after a
                // delay of 2 passed to StartDelayedAction.
                if (VarG.gameMode == GameMode.story && ChapterManager.currentChapter.id == 0 && !callDelayNotebook)
                {
                    callDelayNotebook = true;
                    GameSceneTime.instance.StartDelayedAction(2, InventoryManager.ReceiveNotebook);
                }
            }
        }





		public void OnTemperatureUpdate()
		{
            // Temperature changes are dropped while closed; the next opening does not replay them
            // here.
            if (!IsOpen()) return;
            graph.UpdateTemperature(SupercTemperature.instance.currentTemp);
        }




        /// <summary>
        /// True when the configs differ or when the flag is set, so the flag alone can force a
        /// recalibration on a matching config.
        /// </summary>
        public static bool IsConfirmCalibrationRequired()
        {
            return (!SupercCircuitsManager.Instance.config_sc_CURRENT.IsEqualTo(SupercCircuitsManager.Instance.requiredConfig)
                || confirmCalibrationRequired);
        }
        /// <summary>
        /// Plain config comparison that ignores confirmCalibrationRequired.
        /// </summary>
        public static bool IsCalibrationMatching()
        {
            return SupercCircuitsManager.Instance.config_sc_CURRENT.IsEqualTo(SupercCircuitsManager.Instance.requiredConfig);
        }






        public override void OnCloseStarted(bool direct = false)
        {
            ScStatus3D.Instance.Hide();
            // Reset so a later opening does not treat the circuit cards as shown.
            circuitsDisplayed = false;
        }





        /// <summary>
        /// When no recalibration is required it optionally prints the orange "not required" message
        /// and stops; otherwise graph.OnRecalibrate receives whether the configs currently match,
        /// which is true in the flag-only case.
        /// </summary>
        public void CallCalibration(bool withMsgResult)
        {
            if (!IsConfirmCalibrationRequired())
            {
                if (withMsgResult)
                    PrintText(MSG.GetState("circuitsRecalibrationX").Replace("[X]", MSG.GetWord("notRequired")), MSGcolor.Orange, ReadmeCat.None);

                return;
            }

            if (SupercCircuitsManager.Instance.config_sc_CURRENT.IsEqualTo(SupercCircuitsManager.Instance.requiredConfig))
            {
                graph.OnRecalibrate(true, withMsgResult);
            }
            else
            {
                graph.OnRecalibrate(false, withMsgResult);
            }
        }





		/// <summary>
		/// Switches cooling on only when it is off and no switch animation runs. If
		/// SetWorkingCooldown returns false, an energy anomaly and the energy tutorial are shown.
		/// Passing false hides every message, including the failure.
		/// </summary>
		public void Activer(bool withMessage = true)
        {
            if (!SupercTemperature.instance.GetWorkingCooldown() && !graph.isAnimatingCooldownChange)
            {
                bool _success = SupercTemperature.instance.SetWorkingCooldown(true);
                if (_success)
                {
                    if (withMessage) PrintWord("inversClim");
                    MAJanim();
                }
                else
                {
                    if (withMessage)
                    {
                        CompAnomaly(MSG.GetWord("notEnoughEnergy"), "", ReadmeCat.SurchargeEnergyManagement);
                        ReadmeOverlay.TryShowTuto(ReadmeCat.SurchargeEnergyManagement, SavedProfileOptions.tutoManageEnergy_DisplayedOnce);
                    }
                }
            }
            else
            {
                if (withMessage) PrintText(MSG.GetWord("inversClim") + " " + MSG.GetWord("indispo"));
            }
        }



		/// <summary>
		/// Unlike Activer it always prints and does not check the result of SetWorkingCooldown.
		/// </summary>
		public void Desactiver()
        {
            if (SupercTemperature.instance.GetWorkingCooldown() && !graph.isAnimatingCooldownChange)
            {
                SupercTemperature.instance.SetWorkingCooldown(false);
                PrintWord("inversClim");
                MAJanim();
            }
            else
            {
                PrintText(MSG.GetWord("inversClim") + " " + MSG.GetWord("indispo"));
            }
        }





		/// <summary>
		/// Turns cooling off without the transition: it releases the lock and, if the window is
		/// open, snaps the animator to the end of the Off state.
		/// </summary>
		public void ResetClim()
		{
			if (SupercTemperature.instance.GetWorkingCooldown())
			{
				SupercTemperature.instance.SetWorkingCooldown(false);
				graph.isAnimatingCooldownChange = false;
			}
			if (IsOpen())
			{
				ScStatus3D.Instance.EnableLum(SupercTemperature.instance.GetWorkingCooldown(), false);
				graph.mainAnim.Play("scStatus_Off", -1, 1f);
			}
		}





		/// <summary>
		/// Sets the lock and plays the On or Off state from time 0 so the full transition runs. Off
		/// also stops the looping idle sound before the one-shot.
		/// </summary>
		public void MAJanim()
		{
			if (!IsOpen()) return;
			graph.isAnimatingCooldownChange = true;

			if (SupercTemperature.instance.GetWorkingCooldown())
			{
                graph.mainAnim.Play("scStatus_On", -1, 0);

                ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.scStatusOn);
			}
			else
			{
                audioSourceFenetre.loop = false;
                audioSourceFenetre.Stop();

                ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.scStatusOff);

				graph.mainAnim.Play("scStatus_Off", -1, 0);
			}

            ScStatus3D.Instance.EnableLum(SupercTemperature.instance.GetWorkingCooldown(), false);
        }


        /// <summary>
        /// Set by CallShowCircuits, cleared by CallHideCircuits and OnCloseStarted.
        /// </summary>
        public bool circuitsDisplayed = false;
        public void ShowCircuits_from3Dcall()
        {
            // garanti que l'animation ait bien l'échelle 0 dans tous les cas
            foreach (ScCircuit_Slot _c in graph.circuitsSlots)
            {
                // Slots start at scale 0 so the show animation always grows them from nothing,
                // whatever state they were left in.
                _c.transform.localScale = Vector3.zero;
            }

            // Played on the separate "CardsLayer" so it does not replace the cooling state on the
            // main layer.
            graph.mainAnim.Play("scStatus_showCards", graph.mainAnim.GetLayerIndex("CardsLayer"), 0f);
            graph.UpdateCircuits();
        }

		public void CallShowCircuits()
		{
            // A second request is ignored while the zoom lock is held.
            if (graph.isAnimatingCircuitsZoom) return; //spam

            graph.isAnimatingCircuitsZoom = true;
            ScStatus3D.Instance.ShowScCircuits();
            circuitsDisplayed = true;
            graph.HideOver();

            ASF_PlayOneShot(graph.circuitsIn);
		}

		public void CallHideCircuits()
		{
			if (graph.isAnimatingCircuitsZoom) return; //spam


			graph.isAnimatingCircuitsZoom = true;
			ScStatus3D.Instance.HideScCircuits();
			circuitsDisplayed = false;
            graph.ShowOverDelayed();

            ASF_PlayOneShot(graph.circuitsOut);
		}

		public void HideCircuits_from3Dcall()
		{
            graph.mainAnim.Play("scStatus_hideCards", graph.mainAnim.GetLayerIndex("CardsLayer"), 0f);
		}





		/// <summary>
		/// Static so the bridge can call it without an instance; the lookup waits until the bridge
		/// reports all programs loaded, and circuits are redrawn only while the window is open.
		/// </summary>
		public static void OnRealCircuitsUpdated()
        {
            if (!ProgramsBridge.allPrgLoaded) return;

            if (GetAByOS<PrgScStatus>(OSTarget.Surcharge, false).IsOpen())
			{
				GetAByOS<PrgScStatus>(OSTarget.Surcharge, false).graph.UpdateCircuits();
			}
		}









		/// <summary>
		/// Releases the toggle lock; if cooling ended up on, the idle clip starts looping at the
		/// volume the source already has.
		/// </summary>
		public void AnimEnd()
        {
            graph.isAnimatingCooldownChange = false;
            if (SupercTemperature.instance.GetWorkingCooldown())
            {
                audioSourceFenetre.loop = true;
                audioSourceFenetre.clip = Singleton<BanqueSonore>.Instance.data.scStatusIdle;
                audioSourceFenetre.Play();
            }
        }

	}
}
