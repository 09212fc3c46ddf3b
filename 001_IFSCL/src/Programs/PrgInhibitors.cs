/*
 * Shows the inhibitors of one tower t and lets a completed Cryptosmasher run remove them.
 * SetTowerAndExecute accepts a tower activated by the Lyoko camp and opens the laptop_XANA
 * instance. CanReceiveCrypto gates crypto input, OnCryptoCompleted starts the unlock animation
 * through UnlockCurrent, and UnlockEnd disables the tower's inhibitors and closes the window. The
 * static unlockInProgress flag marks the running animation and holds off CloseIfPossible and tower
 * changes; opening and closing clear it.
 */
using IFSCL.VirtualWorld;
using System;
using DG.Tweening;
using UnityEngine;
using IFSCL.Save;
using Sirenix.Serialization;
using Random = UnityEngine.Random;
using IFSCL.UI;
using IFSCL.RealWorld;

namespace IFSCL.Programs
{
    public class PrgInhibitors : ProgramsF<FInhibitorsPrefab>
    {
        #region FIELDS
        /// <summary>
        /// Static, so it is shared by every instance on every OS; OnGraphCreated, OnOpenStarted and
        /// OnCloseStarted all reset it.
        /// </summary>
        public static bool unlockInProgress = false;
        /// <summary>
        /// Tower currently shown; OnCloseFinished sets it back to null.
        /// </summary>
        public Tour t = null;

        public bool init = false;

        /// <summary>
        /// Tower that was shown when the window closed for a reboot; SetTowerAndExecute clears it
        /// on every call.
        /// </summary>
        public Tour rebootTowerSave = null;
        #endregion

        #region INIT
        /// <summary>
        /// Doit obligatoirement avoir le runtimeloadattribute, puisque s'exécute avant les singletons initialization (ProgramsBridge inclus)
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
        static void RegisterProgramsBridge()
        {
            // Closes the SC instance only if it is open and showing exactly the given tower.
            ProgramsBridge.inhibitorsCloseIfShowingTowerSC = (_t) => {
                var prg = ProgramsF.GetA_SC<PrgInhibitors>(false);
                if (prg.IsOpen() && prg.t == _t)
                    prg.CloseWin();
            };
        }
        #endregion
        #region INHERITANCE
        public override void OnGraphCreated()
        {
            if (!init)
            {
                init = true;
            }

            unlockInProgress = false;
            
        }
        public void CloseIfPossible()
        {
            if (!unlockInProgress)
                CloseWin();
        }
        /// <summary>
        /// Checks run in order: a tower is selected, the tower is not KO, the Cryptosmasher on this
        /// OS is idle (refused silently if busy), and no unlock is running while the inhibitors are
        /// still active.
        /// </summary>
        public override bool CanReceiveCrypto()
        {                
            if (t == null)
            {
                CompAnomalyWord("noTowerSelected");
                return false;
            }
            if (t.IsKo())
            {
                CompAnomalyWord("tourIndispo");
                return false;
            }
            var cryptoProgram = ProgramsF.GetAByOS<PrgCryptosmasher>(osTarget, false);
            if (cryptoProgram.T_CryptoCalculating.IsRunning())
                return false;

            if (unlockInProgress || !t.inhibitorsActivated)
            {
                PrintText(VarG.twoPointsIndispo + MSG.GetState("towerInhibDisabled"), MSGcolor.erreur);
                return false;
            }
            return true;
        }
        public override void OnCryptoCompleted()
        {
            UnlockCurrent();
        }
        public override void OnOpenStarted(bool direct)
        {
            unlockInProgress = false;

            // The display starts at double scale and is tweened back to 1 over 3 seconds at the
            // end of opening.
            graph.ensemble.transform.localScale = new Vector3(2f, 2f, 2f);
            graph.indexCurrentObj = 0;
            graph.indexCurrentObj = 0;

            if (t != null)
            {
                // A tower with active inhibitors gets the full Init animation; one already cleared
                // plays the fast unlock instead.
                if (t.inhibitorsActivated)
                {
                    PlayOneShot(Singleton<BanqueSonore>.Instance.data.inhibitorsStart, 1f);
                    graph.Launch("Init");
                }
                else
                {
                    PlayOneShot(Singleton<BanqueSonore>.Instance.data.inhibitorsStartAlreadyFix, 1f);
                    graph.Launch("UnlockFast", true);
                }

            }
            

            graph.ensemble.transform.DOScale(1f, 3f);
        }

        public override void OnCloseStarted(bool direct = false)
        {
            unlockInProgress = false;
        }
        public override void BeforeClosingOnReboot()
        {
            rebootTowerSave = t;
        }
        public override void OnCloseFinished()
        {
            t = null;
        }
        #endregion
        #region SPECIFIC
        /// <summary>
        /// Fonction appelée par le CryptoÖsmasher
        /// </summary>
        public void UnlockCurrent()
        {
            // Only acts when the window is open; setting the flag stops CloseIfPossible and tower
            // changes from cutting the animation.
            if (IsOpen())
            {
                PlayOneShot(Singleton<BanqueSonore>.Instance.data.inhibitorsCorrection, 1f);
                unlockInProgress = true;
                graph.Launch("Unlock");
            }
        }

        public void UnlockEnd()
        {
            // Does nothing when the window is closed or no tower is set; otherwise it disables the
            // tower's inhibitors and closes the window.
            if (!IsOpen() || t==null)
                return;

            t.DesactiverInhibiteurs();
            unlockInProgress = false;
            CloseWin();
        }

        public void SetTowerAndExecute(Tour newTower)
        {
            // While an unlock runs, the tower change is refused with a neutral message.
            if (unlockInProgress)
                PrintText(VarG.twoPointsIndispo + MSG.GetWord("unlockProgress"), MSGcolor.neutre);
            else
            { 
                if((newTower == null)) // just in case
                    return;
                // Only a tower activated by the Lyoko camp is accepted; the laptop_XANA instance
                // is opened whatever this instance's OS.
                if (newTower.IsActivatedBy(VarG.camp_Lyoko))
                {
                    t = newTower;
                    ProgramsF.GetAByOS<PrgInhibitors>(OSTarget.laptop_XANA, false).Execution();
                }
                else
                {
                    PrintWord("towerActivationNeeded", MSGcolor.erreur);
                }
            }
            rebootTowerSave = null; // n'a plus besoin
        }
        public override void Load_Param_FromSavegame(ProgramsFData data)
        {
            base.Load_Param_FromSavegame(data);
            if (data == null) return;
            // -1 is the saved default for "no tower".
            if (data.inhibTower == -1) // default
                return;
            t = Tour.GetByUnivID(data.inhibTower);
            // If the window is already open after loading, the animation is relaunched with true
            // as the extra argument when the inhibitors are already disabled.
            if (IsOpen())
            {
                if (t.inhibitorsActivated)
                {
                    graph.Launch("Init");
                }
                else
                {
                    graph.Launch("Init", true);
                }
            }
        }
        #endregion
    }
}
