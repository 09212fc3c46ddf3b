/*
 * Decrypts the diary through an activated tower. TryOpen validates tower, diary state and energy,
 * takes energy from the activating camp, opens this window and the diary window on laptop_XANA,
 * and launches T_Decryptage. UpdateTimersFast raises graph.decryptageTaux while the current user
 * keeps the recupererJournal action, and at 100 hands over to PrgJournalFranz. StopDecryptage
 * undoes a run: it notifies XANA, returns energy, cancels the user's action and clears rate and
 * tower. Bridge delegates registered at assembly load expose these operations and this state to
 * other code.
 */
using IFSCL.VirtualWorld;
using System;
using IFSCL.RealWorld;
using IFSCL.UI;
using UnityEngine;
using IFSCL.Save;
using IFSCL.Database;
using Sirenix.Serialization;

namespace IFSCL.Programs
{
    public class PrgJournalDecrypt : ProgramsF<FJournalDecryptPrefab>
    {
        #region FIELDS
        /// <summary>
        /// Tower used for the current run; null means no run, and StopDecryptage then does nothing.
        /// </summary>
        public Tour tourDecryptage = null;
        /// <summary>
        /// Guide whose current action must stay recupererJournal for progress to advance;
        /// StopDecryptage cancels that action.
        /// </summary>
        public LyokoGuide currentUser = null;
        #endregion

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
        static void RegisterProgramsBridge()
        {
            // Some delegates reach the laptop_XANA instance through GetAByOS, the others the SC
            // instance through GetA_SC.
            ProgramsBridge.journalDecryptCompleteDirectlySC = () => {
                ProgramsF.GetAByOS<PrgJournalDecrypt>(OSTarget.laptop_XANA, false).CompleteDirectly();
            };
            ProgramsBridge.journalDecryptRazFromRestartSC = () => {
                ProgramsF.GetAByOS<PrgJournalDecrypt>(OSTarget.laptop_XANA, false).Raz_FromRestart();
            };
            ProgramsBridge.journalDecryptTryOpenSC = (_tour) => {
                return ProgramsF.GetA_SC<PrgJournalDecrypt>(false).TryOpen(_tour);
            };
            ProgramsBridge.journalDecryptSetCurrentUserSC = (_lg) => {
                ProgramsF.GetA_SC<PrgJournalDecrypt>(false).SetCurrentUser(_lg);
            };
            // True only while a tower is set, that tower is activated by the Lyoko camp, and the
            // timer is running.
            ProgramsBridge.journalDecryptProtectCondition = () => {
                var _c = ProgramsF.GetA_SC<PrgJournalDecrypt>(false);
                return _c.tourDecryptage != null && _c.tourDecryptage.IsActivatedBy(VarG.camp_Lyoko) && _c.T_Decryptage.IsRunning();
            };
            ProgramsBridge.journalDecryptTourDecryptageSC = () => { return ProgramsF.GetA_SC<PrgJournalDecrypt>(false).tourDecryptage; };
            ProgramsBridge.journalDecryptRunningSC = () => { return ProgramsF.GetA_SC<PrgJournalDecrypt>(false).T_Decryptage.IsRunning(); };
            ProgramsBridge.journalDecryptTauxSC = () => { return ProgramsF.GetA_SC<PrgJournalDecrypt>(false).graph.decryptageTaux; };
        }

        #region INHERITANCE
        public override void OnGraphCreated()
        {
            graph.decryptageTaux = 0;
            energyProfile = new EnergieNeeder(DepensesEnergetiques.decryptageJournal);
        }
        #endregion
        #region SPECIFIC
        /// <summary>
        /// Debug setup: clears the tower's inhibitors, makes it the decryption tower, activates it
        /// for jeremie and starts the guide's recupererJournal action.
        /// </summary>
        public void Debug_PrepareTower(Tour t, LyokoGuide _lg)
        {
            t.DesactiverInhibiteurs();
            tourDecryptage = t;
            Camps.jeremie.ActiverTour(t.inUniverseID, true);

            _lg.dataInterfaceProfile.AgirInterface(ActionInterface.recupererJournal);
        }
        public void SetCurrentUser(LyokoGuide lg)
            => currentUser = lg;

        /// <summary>
        /// Returns false with a message at the first failing check: null tower, diary already
        /// decrypted (lock state 2 or rate 100), run already started, tower not active for either
        /// camp, inhibitors on, or not enough energy.
        /// </summary>
        public bool TryOpen(Tour _tour)
        {
            if (_tour == null)
            {
                MSG.AffCriticalInfo("tryOpening tower for journal decrypt unhandled. tower=NULL");
                return false;
            }

            if (VarG.otherData.diaryLockState == 2 || graph.decryptageTaux >= 100)
            {
                PrintWord("decryptDejaEffect", MSGcolor.erreur);
                return false;
            }

            if (T_Decryptage.IsRunning())
            {
                PrintWord("decryptDejaStart", MSGcolor.erreur);
                return false;
            }

            // Towers activated by the Lyoko camp or by XANA are accepted alike; any other tower is
            // refused.
            if (Tour.ReturnActiveTowers(VarG.camp_Lyoko).Contains(_tour))
                Set_Tour_Decryptage(_tour);
            else if (Tour.ReturnActiveTowers(VarG.camp_XANA).Contains(_tour))
                Set_Tour_Decryptage(_tour);
            else // ni jérémie, ni xana, ni towerSC = erreur de clavier
            {
                PrintWord("aucuneTourForDecrypt", MSGcolor.erreur);
                return false;
            }

            if (tourDecryptage == null)
                {
                    PrintWord("aucuneTourForDecrypt", MSGcolor.erreur);
                    return false;
                }
            if (tourDecryptage.inhibitorsActivated)
            {
                PrintWord("protectionInhib", MSGcolor.erreur);
                return false;
            }

            graph.decryptageTaux = 0;
            Camps.xana.utils.used_clonePoly_ParDecryptage = false;

            // Energy comes from the camp named by the tower's activation, using the maintien
            // amount of the decryption expense.
            if (!Camps.GetByName(tourDecryptage.activation).energyProvider.HasEnoughEnergy(energyProfile.typeDepense.maintien))
            {
                CompAnomaly(MSG.GetWord("notEnoughEnergy"), "", ReadmeCat.manageEnergy);
                ReadmeOverlay.TryShowTuto(ReadmeCat.manageEnergy, SavedProfileOptions.tutoManageEnergy_DisplayedOnce);
                return false;
            }
            Camps.GetByName(tourDecryptage.activation).energyProvider.SendTo(energyProfile, energyProfile.typeDepense.maintien, false, false);

            ProgramsF.GetAByOS<PrgJournalDecrypt>(OSTarget.laptop_XANA, false).Execution(false);

            if (!ProgramsF.GetAByOS<PrgJournalFranz>(OSTarget.laptop_XANA, false).IsOpen(true))
                ProgramsF.GetAByOS<PrgJournalFranz>(OSTarget.laptop_XANA, false).Execution(true);
            
            // The clone-usage reset and timer launch come last, after every refusal path has
            // returned.
            Camps.xana.utils.ResetClonePolyUsage();
            T_Decryptage.Launch();
            return true;
        }

        public override void OnOpenStarted(bool direct)
        {
            graph.CallAppear();
            ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonJournalFH_decryptOpen);
        }

        /// <summary>
        /// UnComplete and CompleteDirectly set the lock state and the rate together, so TryOpen's
        /// "already decrypted" check sees a consistent state.
        /// </summary>
        public void UnComplete()
        {
            VarG.otherData.diaryLockState = 0;
            graph.decryptageTaux = 0;
        }
        public void CompleteDirectly()
        {
            VarG.otherData.diaryLockState = 2;
            graph.decryptageTaux = 100;
        }
        /// <summary>
        /// Stops any running decryption, then forces tower, rate, diary lock state, clone flag,
        /// timer and energy back to their start values.
        /// </summary>
        public override void Raz_FromRestart()
        {
            if (T_Decryptage.IsRunning())
                StopDecryptage(true);
            tourDecryptage = null;
            graph.decryptageTaux = 0;
            VarG.otherData.diaryLockState = 0;
            Camps.xana.utils.used_clonePoly_ParDecryptage = false;
            T_Decryptage.Stop();
            energyProfile.GiveBackEnergy(true, true);
        }

        /// <summary>
        /// Drives the run: UpdateTimersFast does nothing on calls where TryDecrement returns false.
        /// </summary>
        public readonly MainTimer T_Decryptage = new MainTimer("T_Decryptage"); 

        /// <summary>
        /// Stoppe le decryptage sans conditions préalables.
        /// </summary>
        public void StopDecryptage(bool direct = false, bool manual = false)
        {
            // Without a tower there is nothing to undo, so XANA is not notified and energy is not
            // touched.
            if (tourDecryptage == null)
                return;
            Debug.Log("StopDecryptage");
            Camps.xana.OnDecryptageCancelled(tourDecryptage);
            graph.OnStopDecryptage();
            T_Decryptage.Stop();
            energyProfile.GiveBackEnergy(true, true);
            if (currentUser && currentUser.dataInterfaceProfile.currentAction == ActionInterface.recupererJournal)
                currentUser.dataInterfaceProfile.CancelAction(direct, manual);
            graph.decryptageTaux = 0;
            tourDecryptage = null;
        }
        /// <summary>
        /// Met à jour le taux de décryptage
        /// Appelle StopDecryptage si utilisateur ne peut garantir le décr.
        ///     Raz le taux de décr
        ///     Appelle OnDecryptageCancelled sur Xana.cs
        ///     Réinit le qui decrypt
        /// </summary>
        public override void UpdateTimersFast() // toujours appelée, meme close
        {
            if (!T_Decryptage.TryDecrement())
                return;
            if (tourDecryptage != null)
                if (!tourDecryptage.IsKo() && tourDecryptage.IsActivatedByPlayerOrAlly())
                {
                    if (currentUser && currentUser.dataInterfaceProfile.currentAction == ActionInterface.recupererJournal)
                    {
                        if (tourDecryptage.IsActivatedBy(VarG.camp_XANA))
                            graph.decryptageTaux += 2f * Time.deltaTime;
                        else
                        {
                            graph.decryptageTaux += 1f * Time.deltaTime;
                            // When the semiprotection option is 1 and the rate is at 85 or more,
                            // franz activates the tower on every call, unless perdusliste contains
                            // the xTmon entry.
                            if (LevelableOption.GetOp(GameOptionName.semiprotectionJournal).currentValue == 1 && graph.decryptageTaux >= 85)
                            {
                                if (!VarG.perdusliste.Contains(Lex.xTmon.ToString()))
                                {
                                    Camps.franz.ActiverTour(tourDecryptage.inUniverseID);
                                }
                            }
                        }
                    }
                    else
                        StopDecryptage();
                    // Clamped to 0–100, so the check below sees exactly 100 at most.
                    graph.decryptageTaux = Mathf.Clamp(graph.decryptageTaux, 0f, 100f);
                }
                else
                    StopDecryptage();

            // At 100 the diary is unlocked directly if its window is open, otherwise that window
            // is opened. The run is then stopped with manual set to true and this window closed.
            if(graph.decryptageTaux >= 100)
            {
                if (ProgramsF.GetAByOS<PrgJournalFranz>(OSTarget.laptop_XANA, false).IsOpen(false))
                    ProgramsF.GetAByOS<PrgJournalFranz>(OSTarget.laptop_XANA, false).UnlockDiary();
                else
                    ProgramsF.GetAByOS<PrgJournalFranz>(OSTarget.laptop_XANA, false).Execution(false);
                StopDecryptage(false, true);
                CloseWin();
            }
        }

        public override void OnCloseStarted(bool direct = false)
        {
            // Closing always stops the run, which also resets the rate and frees the tower.
            StopDecryptage(direct);
        }

        public void Set_Tour_Decryptage(Tour t)
        {
            tourDecryptage = t;
        }
        #endregion
    }
}
