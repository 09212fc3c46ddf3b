/*
 * Combines at least four chosen towers. TryExecute checks the reuse timer, the tower count and the
 * energy, then opens the window, closes the SC superscan and monoscan windows and activates each
 * tower through Camps.jeremie. While the window is open, a video plays; frames 90, 100, 110 and
 * 120 confirm coordinates for tower labels 0 to 3. In the meantime, UpdateTimers keeps giving
 * labels past the last confirmed one random values. EndReached, reached from the player or from a
 * time skip, damages every chosen tower, reports the outcome and closes the window; closing gives
 * the energy back. Whether PrgSuperscan is installed decides which clip and which label arrays are
 * used.
 */
using IFSCL.RealWorld;
using IFSCL.UI;
using System;
using UnityEngine;
using UnityEngine.UI;
using FMPrefab = IFSCL.Programs.FMonoscanPrefab;
using BA = IFSCL.BanqueSonore;
using Sco = IFSCL.DepensesEnergetiques;
using VM = IFSCL.VirtualWorld.VirtualMap;
using CRD = IFSCL.VirtualWorld.CRDManager;
using Sector = IFSCL.VirtualWorld.SecteurColor;
using SOs = IFSCL.VarG.singleObjects;
using T = IFSCL.AbstractWorld.T_Overlord;
using MSG = IFSCL.MSG;
using VID = IFSCL.VoiceID;
using IFSCL.VirtualWorld;
using static IFSCL.Programs.FMegascanPrefab;
using IFSCL.Save;

namespace IFSCL.Programs
{
    public class PrgMegascan : ProgramsF<FMegascanPrefab>
    {
        /// <summary>
        /// Set to the instance whose graph was last created. The bridge's reuse-timer query reads
        /// it, so it is null before OnGraphCreated runs.
        /// </summary>
        public static PrgMegascan singleAction;


        /// <summary>
        /// While this timer is running, TryExecute refuses with the rework-time anomaly.
        /// </summary>
        public TimeUnitDateManager time_TillReuse = new TimeUnitDateManager(RttpResponse.token_MEGASCAN);

        /// <summary>
        /// Index of the last label with confirmed coordinates. At -1, UpdateTimers randomises every
        /// label.
        /// </summary>
        public int latestIndexUpdated = -1;
        /// <summary>
        /// Starts empty. TryExecute replaces it, and EndReached damages whatever it holds.
        /// </summary>
        public Tour[] chosenTowers = new Tour[0];
        public EnergyTransmitMode saved_energyTransmitMode;
        public EnergyTargetType saved_combinedTowerTarget;

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
        static void RegisterProgramsBridge()
        {
            ProgramsBridge.megascanIsOpenSC = () => { return GetA_SC<PrgMegascan>().IsOpen(); };
            ProgramsBridge.megascanTimeTillReuseRunningSC = () => { return singleAction.time_TillReuse.IsRUNNING(); };
        }

        public override void OnGraphCreated()
        {
            singleAction = this;
            // The energy cost comes from towerCombination, and the instance is reset through
            // Raz_FromFenleren right away.
            this.energyProfile = new EnergieNeeder(DepensesEnergetiques.towerCombination, 0, "megascan");
            Raz_FromFenleren();
        }

        public bool TryExecute(EnergyTargetType combineTowerTarget, Tour[] _chosenTowers)
        {
            // The target is stored before any check, so a refused attempt still overwrites it.
            saved_combinedTowerTarget = combineTowerTarget;

            if (time_TillReuse.IsRUNNING())
            {
                CompAnomaly(AnomalyString.megascanOnReworkTime);
                return false;
            }

            // The list is stored before the count check. For example, passing three towers
            // replaces the previous list and then fails with noEnoughCombinedTowers.
            chosenTowers = _chosenTowers;

            if (chosenTowers.Length < 4)
            {
                CompAnomalySentence("noEnoughCombinedTowers");
                return false;
            }

            // If AskForEnergy(true) returns false, the attempt stops here and no anomaly is raised
            // in this method.
            var check = AskForEnergy(true);
            if (check == false) return false;


            //continue megascan execution


            Execution();

            // The other scan windows close after Execution, so neither stays open alongside the
            // megascan.
            GetA_SC<PrgSuperscan>().CloseWin();

            GetA_SC<PrgMonoscan>().CloseWin();

            foreach (Tour t in chosenTowers)
            {
                // Each tower is activated by its inUniverseID with a default TowerAttackType,
                // passing this program.
                Camps.jeremie.ActiverTour(t.GetComponent<Tour>().inUniverseID, true, default(TowerAttackType), this);
            }

            return true;
        }


        public override void OnOpenCall()
        {
            // This choice is made when opening is requested. The same installed check later picks
            // the label arrays, so clip and labels match unless installation changes while the
            // window is open.
            if (GetA_SC<PrgSuperscan>().installed)
            {
                graph.SetSuperscanClip();
            }
            else
            {
                graph.SetMonoscanClip();
            }
        }

        public override void OnOpenStarted(bool direct)
        {
            // Resetting to -1 makes every coordinate label random again for the new run.
            this.latestIndexUpdated = -1;

            // Enabled here and disabled again in OnCloseFinished.
            graph.videoPlayer.control.sendFrameReadyEvents = true;
            int i_ft = 0;

            graph.videoPlayer.control.Play();

            // The video is already playing when fewer than four towers stop the label fill, and
            // the sound does not start.
            if (chosenTowers.Length < 4)
            {
                PrintText("no enough towers");
                return;
            }

            if (GetA_SC<PrgSuperscan>().installed)
            {
                foreach (TMPro.TextMeshProUGUI ft in graph.infoNumTours_superscan)
                {
                    // i_ft walks chosenTowers in step with the labels. For example, sector 2,
                    // per-sector ID 7 and listID 3 give "2:07:<size=20>03</size>".
                    ft.text = $"{chosenTowers[i_ft].GetTerritoire().sectorID:0}:{chosenTowers[i_ft].GetDisplayableID_perSector_INT():00}:<size=20>{chosenTowers[i_ft].GetSuperc().listID:00}</size>";
                    i_ft++;
                }
            }
            else
            {
                foreach (TMPro.TextMeshProUGUI ft in graph.infoNumTours_monoscan)
                {
                    ft.text = $"{chosenTowers[i_ft].GetTerritoire().sectorID:0}:{chosenTowers[i_ft].GetDisplayableID_perSector_INT():00}:<size=20>{chosenTowers[i_ft].GetSuperc().listID:00}</size>";
                    i_ft++;
                }
            }

            //gestion du son
            graph.audioSources[0].Play();
        }

        public override void OnCloseFinished()
        {
            //giving back megascan initial cost
            this.energyProfile.GiveBackEnergy(true, true);

            graph.videoPlayer.control.sendFrameReadyEvents = false;
        }



        public override void UpdateTimers()
        {
            if (IsOpen(true))
            {
                int i_fi = 0;

                if (GetA_SC<PrgSuperscan>().installed)
                {
                    foreach (TMPro.TextMeshProUGUI fi in graph.infoCrdTours_superscan)
                    {
                        // Labels above latestIndexUpdated get a new random pair on each call;
                        // confirmed labels keep their text. For example, after
                        // ConfirmCoordinates(1), labels 0 and 1 stay fixed while 2 and 3 change.
                        // The integer Range(0, 1001) yields 0 to 1000, shown as four digits, such
                        // as "0042 | 1000".
                        if (i_fi> latestIndexUpdated)
                        {
                            fi.text = $"{UnityEngine.Random.Range(0, 1001):0000} | {Mathf.FloorToInt(UnityEngine.Random.Range(0, 1001)):0000}";
                        }
                        i_fi++;
                    }
                }
                else
                {
                    foreach (TMPro.TextMeshProUGUI fi in graph.infoCrdTours_monoscan)
                    {
                        if (i_fi > latestIndexUpdated)
                        {
                            fi.text = $"{UnityEngine.Random.Range(0, 1001):0000} | {Mathf.FloorToInt(UnityEngine.Random.Range(0, 1001)):0000}";
                        }
                        i_fi++;
                    }
                }
            }
        }

        private void ConfirmCoordinates(int index)
        {
            // The index must be valid for both chosenTowers and the label array in use.
            latestIndexUpdated = index;

            Debug.Log("ConfirmCoordinates " + latestIndexUpdated.ToString());

            if (GetA_SC<PrgSuperscan>().installed)
            {
                // The first number becomes the tower's floored localPosition.x (123.7 shows
                // "0123"); the second stays random.
                graph.infoCrdTours_superscan[latestIndexUpdated].text = $"{Mathf.FloorToInt(chosenTowers[latestIndexUpdated].transform.localPosition.x):0000} | {Mathf.FloorToInt(UnityEngine.Random.Range(0, 1001)):0000}";
            }
            else
            {
                graph.infoCrdTours_monoscan[latestIndexUpdated].text = $"{Mathf.FloorToInt(chosenTowers[latestIndexUpdated].transform.localPosition.x):0000} | {Mathf.FloorToInt(UnityEngine.Random.Range(0, 1001)):0000}";
            }
        }



        public override void OnClockTimeSkip()
        {
            // Only a video that is playing is cut short. EndReached then runs with closeDirect
            // true, so the window closes directly and no anomaly message is shown.
            if (graph.videoPlayer.control.isPlaying == true)
            {
                graph.videoPlayer.control.Stop();
                EndReached(graph.videoPlayer.control, true);
            }
        }

        public void EndReachedDelegate(UnityEngine.Video.VideoPlayer source)
        {
            EndReached(source);
        }

        public void OnFrameReady(UnityEngine.Video.VideoPlayer source, long frameIdx)
        {
            // Frames 90, 100, 110 and 120 confirm labels 0 to 3 in order, and every other frame is
            // ignored.
            switch (frameIdx)
            {
                case 90:
                    ConfirmCoordinates(0);
                    break;
                case 100:
                    ConfirmCoordinates(1);
                    break;
                case 110:
                    ConfirmCoordinates(2);
                    break;
                case 120:
                    ConfirmCoordinates(3);
                    break;
                default:
                    break;
            }
        }

        public void EndReached(UnityEngine.Video.VideoPlayer vp, bool closeDirect = false)
        {
            bool receiveFailure = false;
            bool receiveCombineTpTowerTarget_withMissingTarget = false;

            // Only the skidbladnir target calls ReceiveCombinedRawPower, whose result becomes
            // receiveFailure. Any other target sets the missing-target flag instead.
            if (saved_combinedTowerTarget == EnergyTargetType.skidbladnir)
            {
                receiveFailure = VarG.skidbladnir.ReceiveCombinedRawPower();
            }
            else
            {
                receiveCombineTpTowerTarget_withMissingTarget = true;
            }

            if (chosenTowers.Length == 0)
            {
                Debug.LogWarning("chosenTowers length is 0, none to damage");
            }
            // Towers are damaged whatever the outcome. With an empty list, only the warning is
            // logged.
            foreach (Tour t in chosenTowers)
            {
                t.Damage(999);
            }

            // When receiveFailure is true, the reuse timer is set with 8 and
            // megascan_ReworkedTime. Otherwise, unless closing directly, an anomaly names the
            // missing target for non-skidbladnir targets or reports the combined-activation error.
            if (receiveFailure == true)
            {
                time_TillReuse.Set(8, AgendaTimeMarkerType.megascan_ReworkedTime);
            }
            else
            {
                if (!closeDirect)
                {
                    if (receiveCombineTpTowerTarget_withMissingTarget == true)
                    {
                        CompAnomalySentence("missingTargetOnCombineActivation");
                    }
                    else
                    {
                        CompAnomalySentence("errorOnCombinedActivation");
                    }
                }
            }

            if (closeDirect)
            {
                CloseWin(true);
            }
            else
            {
                CloseWin();
            }
        }


        public override void Load_Param_FromSavegame(ProgramsFData data)
        {
            // With null data, the timer keeps its current state.
            if (data == null) return;

            time_TillReuse.LoadFrom_Savegame(data.timeMegascan);
        }
    }


}
