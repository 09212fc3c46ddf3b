/*
 * Runs the Code Earth key window, whose mini loading bar must finish before the code can be sent
 * from a tower. On open, the window configures the bar and starts a coroutine that calls
 * UpdateWindowLoadingState once a second while the window is open and no restart is in progress.
 * That method links the window to Aelita's closest tower and pauses the bar unless she is using
 * this window and that tower is KO and not activated by the Xana side. Closing while the bar is
 * shown cancels Aelita's pending action, and the coroutine is then stopped. OnLaunched sends the
 * code through the target's accessible tower once the first load is done, or prints why it can't.
 */
using System;
using System.Collections;
using IFSCL.Database;
using IFSCL.VirtualWorld;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class FCodeEarthPrefab : FGenericCodeKeyPrefab<PrgCodeEarth>
    {
        public Image lwRight;
        public GameObject dnaLeft;
        public Image lwLeft;
        /// <summary>
        /// Set once, the first time a first load is needed while Aelita is using this window, and
        /// not cleared here, so later checks keep the same tower.
        /// </summary>
        public Tour linkedTower = null;
        /// <summary>
        /// Kept so that OnCloseFinished can stop the loop; it stays null if the window never
        /// opened.
        /// </summary>
        Coroutine regularCheckCC;
        
        public void OnPrefabOpenStarted(bool firstLoadCompleted)
        {
            // The step length is set before the fill duration is computed from it; skipping does
            // not complete the load.
            miniLoadingWindow.secondPerFillStep = 1.50f;
            miniLoadingWindow.skipCompletesLoading = false;
            miniLoadingWindow.GetFillDuration(miniLoadingWindow.secondPerFillStep);
            miniLoadingWindow.SetAudio(logicAction.audioSourceFenetre);
            
            if (!firstLoadCompleted)
            {
                // Lance le chargement à l'ouverture de la fenêtre pour le premier chargement
                miniLoadingWindow.Show(false);
            }
            else
            {
                // Dans le cas contraire affiche juste la bar de chargement
                miniLoadingWindow.Hide(true, false);
            }

            // Runs one check immediately, so the bar's pause state is right before the first
            // one-second wait ends.
            UpdateWindowLoadingState();
            regularCheckCC = StartCoroutine(RegularCheck());
        }

        public override void OnCloseFinished()
        {
            if (regularCheckCC != null)
            {
                StopCoroutine(regularCheckCC);
            }
        }

        public override void OnCloseStarted(bool direct)
        {
            // A visible bar means the first load is still running; Aelita's action is cancelled
            // only if it is the Code Earth window action.
            if (miniLoadingWindow.gameObject.activeSelf)
            {
                Debug.Log("StopFirstLoading");
                if (VarG.aelita.IsVirt() && VarG.aelita.GetGuide().dataInterfaceProfile.currentAction == ActionInterface.fenetre_de_code_Terre)
                {
                    VarG.aelita.GetGuide().dataInterfaceProfile.CancelAction(direct);
                }
            }
        }
        
        public IEnumerator RegularCheck()
        {
            // The wait comes before each check, and the loop ends as soon as the window closes or
            // a restart begins.
            while (logicAction.IsOpen() && !RAZ.isRestarting)
            {
                yield return new WaitForSeconds(1);
                UpdateWindowLoadingState();
            }
        }

        public void UpdateWindowLoadingState()
        {
            // Exceptions are reported as critical info instead of being thrown, so the polling
            // coroutine keeps running.
            try
            {
                if (!logicAction.IsOpen() || miniLoadingWindow == null)
                {
                    return;
                }
                
                if (RAZ.isRestarting) { return; }

                if (IsFirstLoadingRequired())
                {
                    if (linkedTower == null)
                    {
                        if (VarG.aelita.IsVirt() && VarG.aelita.GetGuide().dataInterfaceProfile.currentAction == ActionInterface.fenetre_de_code_Terre)
                        {
                            linkedTower = VarG.aelita.GetGuide().GetClosestTower();
                        }
                    }

                    // The bar runs only when all four conditions hold; for example, a KO tower
                    // that is activated by xanaPartisant keeps it paused.
                    miniLoadingWindow.paused = !(linkedTower != null
                                                 && VarG.aelita.GetGuide().dataInterfaceProfile.currentAction == ActionInterface.fenetre_de_code_Terre
                                                 && linkedTower.IsKo()
                                                 && !linkedTower.IsActivatedBy(Camp.xanaPartisant));
                }
                else
                {
                    // With no first load required, the bar stays paused.
                    miniLoadingWindow.paused = true;
                }
            }
            catch (Exception e)
            {
                MSG.AffCriticalInfo("fCodeEarth: " + e, null);
            }
        }

        public override void UpdateTarget()
        {
            base.UpdateTarget();
            // The right image is always hidden; only the left shows the target.
            lwRight.enabled = false;

            if (target == CharacterBase.none)
            {
                lwLeft.enabled = false;
                dnaLeft.SetActive(false);
            }
            else
            {
                lwLeft.enabled = true;
                lwLeft.sprite = DataLoader.GetByKey(DataDictionaryLabel.lyokoCostumeRelease, LyokoGuerrier.GetByCharacter(target).GetLyokoCostumeName(), true);
                dnaLeft.SetActive(true);
            }
        }
        
        protected override void OnLaunched()
        {
            // The code is sent only if the target is virtualized, is in a tower, that tower
            // accepts Code Earth, and the target's DNA is not fused; the first three failures
            // print nothing.
            if (target != CharacterBase.none && LyokoGuerrier.GetByCharacter(target).IsVirt())
            {
                if (LyokoGuerrier.GetByCharacter(target).GetGuide().inTour)
                {
                    if (Tour.GetByUnivID(LyokoGuerrier.GetByCharacter(target).GetGuide().towerProfile.univID_accessible).AcceptsCodeEarth())
                    {
                        if (!(LyokoGuerrier.GetByCharacter(target)?.dnaProtocols.GetState() == DnaModes.fused))
                        {
                            // When loading is unfinished, a paused bar raises an anomaly query,
                            // while a running bar prints an orange in-progress message naming this
                            // window.
                            if (logicAction.firstLoadCompleted)
                            {
                                Tour.GetByUnivID(
                                        LyokoGuerrier.GetByCharacter(target).GetGuide().UnivIDAccessibleTower)
                                    .SendEarthCode();
                            }
                            else
                            {
                                if (miniLoadingWindow.paused == true)
                                {
                                    logicAction.CompAnomalyQuery(AnomalyString.codeEarthLoadingNotFinished, logicAction, ReadmeCat.fenetre_de_code_Terre);
                                }
                                else
                                {
                                    MSG.PrintText(MSG.GetState("loadingXTowerInProgress").Replace("[X]", MSG.GetWindowTitleName(ProgramConfigName.fenetre_de_code_Terre)), OSTarget.virt, MSGcolor.orange);
                                }
                            }
                        }
                        else
                        {
                            // Fused DNA blocks the code, and the player gets an orange message.
                            MSG.PrintText(MSG.GetSentence("impoXDnaFused").Replace("[X]", MSG.GetWord("codeEarth")), OSTarget.virt, MSGcolor.orange);
                        }
                    }
                }
            }
        }
    }
}
