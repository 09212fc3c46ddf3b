/*
 * Handles clone console commands on the PDM console for the virtual cloning program. OnCmd_Basic
 * takes the command name, the first argument, the token count, a flag that is set only in IFSCL
 * mode with the Skidbladnir-at-laboratory story constant on, and a narrator bubble callback. Its
 * False and True results end the call; Continue falls through to the argument handling here. One
 * argument either picks a known Lyoko warrior as the clone or runs evirt, analysis, stop or
 * demater. "to" with a target sets the clone's coordinates from an overvehicle, a known warrior, a
 * tower held by a map or scan program, the Skidbladnir or its docked tower, or a sector with a
 * tower number or raw coordinates.
 */
using System;
using UnityEngine;
using IFSCL.UI;
using IFSCL.Database;
using IFSCL.VirtualWorld;
using IFSCL.RealWorld;
using UnityEngine.Events;

namespace IFSCL.Programs
{
    public class PrgVirtualCloningCMD : MonoBehaviour
    {
        #region CMD

        /// <summary>
        /// Names passed to OnCmd_Basic to recognize this command.
        /// </summary>
        static readonly string[] cmdNames = new string[] { "clone" };

        public static bool CheckMultiple(CmdContext c)
        {
            var cmdValues = c.cmdValues;
            var tempCutDebut = c.cutDebut;
            var tempCut0 = c.cutValeur0;
            var tempCut1 = c.cutValeur1;
            var tempCut2 = c.cutValeur2;

            bool tempCut0_isINT = c.cutValeur0_isINT;
            bool tempCut1_isINT = c.cutValeur1_isINT;
            bool tempCut2_isINT = c.cutValeur2_isINT;
            bool tempCut3_isINT = c.cutValeur3_isINT;

            int tempCut0_Value = c.cutValeurX0;
            int tempCut1_Value = c.cutValeurX1;
            int tempCut2_Value = c.cutValeurX2;
            int tempCut3_Value = c.cutValeurX3;

            if (Pupitre.GetCurrentlyUsedOS() != OSTarget.PDM) return false;

            // The PDM cloning program is fetched by OS, and every branch below, including the
            // local helper, acts on this _p.
            var _p = ProgramsF.GetAByOS<PrgVirtualCloning>(OSTarget.PDM);


            // Local helper for the scan targets. With the window open and a scanned tower, the
            // clone coordinates move to that tower. An open window with no scanned tower shows a
            // composite anomaly naming the program, and a closed window prints an unavailable
            // line. It returns true in every case.
            bool TargetGenericTowerscan(Generic_PrgTowerscan prg, string windowTitleName)
            {
                if (prg.IsOpen(false))
                {
                    if (prg.GetScannedTower() != null)
                    {
                         _p.SetCRD(CRDManager.C(prg.GetScannedTower()));
                    }
                    else
                    {
                        PrgAnomaly.ExecuteComposite(
                         MSG.GetSentence("indispoTourX").Replace("[PROGRAM]", MSG.GetWindowTitleName(windowTitleName)),
                         "", OSTarget.PDM);
                    }
                }
                else
                {
                    _p.PrintText(VarG.twoPointsIndispo + MSG.GetWindowTitleName(windowTitleName) + " " + MSG.GetWord("disabled"));
                }
                return true;
            }

            bool skidAtLaboratory = VarG.gameMode == GameMode.IFSCL && StoryConstantList.GetREF(StoryConstantType.SC0044_SkidbladnirLaboratory).IsOn();
            CmdState cmdState =  _p.OnCmd_Basic(cmdNames, tempCutDebut, tempCut0, cmdValues.Length, skidAtLaboratory, delegate
            {
                BubbleThoughtManager.Call(BubbleT.Narrator, "SC0346_cmd");
            });
            switch (cmdState)
            {
                case CmdState.False: return false;
                case CmdState.True: return true;
                case CmdState.Continue: break;
            }

            // While the clone is still building, every argument form is refused with a message and
            // consumed.
            if (cmdValues.Length >= 2)
            {
                if (_p.cloneStatus == VirtualBuildStatus.Building)
                {
                    _p.PrintText(VarG.twoPointsIndispo + MSG.GetSentence("cloneBeingMater"));
                    return true;
                }

                Debug.Log("cutValeur0: " + tempCut0);

                if (cmdValues.Length == 2)
                {
                    Debug.Log("-----cutValeur0: " + tempCut0);
                    // Warrior names are checked before the keyword switch. A warrior not yet known
                    // from story constants prints the incorrect message and returns false.
                    if (LyokoGuerrier.IsLyokoGuerrier(tempCut0))
                    {
                        if(LyokoGuerrier.GetByName(tempCut0).isKnownFromSC)
                        {
                            _p.SetCloneLW(LyokoGuerrier.GetByName(tempCut0));
                            return true;
                        }
                        else
                        {
                            MSG.PrintIncorrect();
                            return false;

                        }
                    }

                    switch (tempCut0)
                    {
                        case "evirt":
                            // evirt needs the transfer virtual mode on; otherwise a transfer
                            // anomaly pointing to the manual is shown instead.
                            if (!VarG.otherData.transferPtcModeVirtual)
                            {
                                _p.CompAnomaly(AnomalyString.Transfer, ReadmeCat.Manual);
                            }
                            else
                            {
                                _p.VirtClone();
                            }
                            return true;
                        case "analyse":
                        case "analyser":
                        case "analysis":
                        case "analyze":
                            _p.DoAnalysis();
                            return true;

                        case "stop":
                            _p.StopMove();
                            return true;

                        case "demater":
                            _p.EndClone();
                            return true;

                        default:
                            // Any other single word prints the incorrect message but is still
                            // consumed.
                            MSG.PrintIncorrect();
                            return true;
                    }

                }
                else if(cmdValues.Length > 2)
                {
                    // Only "to" is accepted with two or more values. Every branch under it, error
                    // cases included, ends in the return true after the switch.
                    if (tempCut0 == "to")
                    {
                        // An overvehicle target needs the overvehicle program installed. A known
                        // warrior is targeted by name through the same CRDManager.C call.
                        if (OverVehicle.IsOverV(tempCut1) && ProgramsF.GetA_SC<PrgOvervehicule>().installed)
                        {
                            _p.SetCRD(CRDManager.C(tempCut1));
                        }
                        else if (LyokoGuerrier.IsLyokoGuerrier(tempCut1)&& LyokoGuerrier.GetByName(tempCut1).isKnownFromSC)
                        {
                            _p.SetCRD(CRDManager.C(tempCut1));
                        }

                        else switch (tempCut1)
                            {
                                case "tmap":
                                    if (Pupitre.GetCurrentlyUsedOS() != OSTarget.PDM)
                                    {
                                        _p.PrintSentence("notAvailableViaRemote", MSGcolor.Error);
                                    }
                                    else
                                    {
                                        // tmap targets the tower selected on the virtual map and
                                        // flashes the map program's sync feedback; with no
                                        // selected tower, an error is printed.
                                        if (Tour.GetVmapTower() != null)
                                        {
                                            _p.SetCRD(CRDManager.C(Tour.GetVmapTower()));
                                            ProgramsF.GetA_SC<PrgVirtualMap>().DoLightSyncFeedback();
                                        }
                                        else
                                        {
                                            _p.PrintWord("noTowerSelected", MSGcolor.Error);
                                        }
                                    }
                                    break;

                                case "tsuperscan":
                                    // Each scan target needs its program installed. Its sync
                                    // feedback flashes before the helper checks the window, so it
                                    // shows even when that window is closed.
                                    if (ProgramsF.GetA_SC<PrgSuperscan>().installed)
                                    {
                                        ProgramsF.GetA_SC<PrgSuperscan>().DoLightSyncFeedback();
                                        TargetGenericTowerscan(ProgramsF.GetA_SC<PrgSuperscan>(), "superscan");
                                    }
                                    else MSG.PrintIncorrect();
                                    break;

                                case "tmonoscan": // allowed even if virtualmap isn't installed
                                    if (ProgramsF.GetA_SC<PrgMonoscan>().installed)
                                    {
                                        ProgramsF.GetA_SC<PrgMonoscan>().DoLightSyncFeedback();
                                        TargetGenericTowerscan(ProgramsF.GetA_SC<PrgMonoscan>(), "monoscan");
                                    }
                                    else MSG.PrintIncorrect();
                                    break;

                                case "tultrascan":
                                    if (ProgramsF.GetA_SC<PrgUltrascan>().installed)
                                    {
                                        ProgramsF.GetA_SC<PrgUltrascan>().DoLightSyncFeedback();
                                        TargetGenericTowerscan(ProgramsF.GetA_SC<PrgUltrascan>(), "ultrascan");
                                    }
                                    else MSG.PrintIncorrect();
                                    break;

                                case "skid":
                                    // skid targets the ship itself, and only while it is
                                    // materialized.
                                    if (VarG.skidbladnir.IsMater())
                                    {
                                        _p.SetCRD(CRDManager.C(VarG.skidbladnir));
                                    }
                                    else
                                    {
                                        _p.PrintText(VarG.twoPointsIndispo + MSG.GetSentence("cannotFoundTargetX").Replace("[X]", VarG.skidbladnir.GetTranslatedName()));
                                    }
                                    break;

                                case "tskid":
                                    if (VarG.skidbladnir.IsMater())
                                    {
                                        // tskid targets the tower the Skidbladnir is docked at,
                                        // resolved through its linked guide's accessible tower id.
                                        if (VarG.skidbladnir.IsDockedToTower())
                                        {
                                            Tour targetTower = Tour.GetByUnivID(VarG.skidbladnir.linkedLGuide.UnivIDAccessibleTower);
                                            ProgramsF.GetA_SC<PrgSkidControl>().DoLightSyncFeedback();
                                            _p.SetCRD(CRDManager.C(targetTower));
                                        }
                                        else
                                        {
                                            _p.PrintText(VarG.twoPointsIndispo + MSG.GetSentence("targetXisntDockedTower").Replace("[X]", VarG.skidbladnir.GetTranslatedName()));
                                        }
                                    }
                                    else
                                    {
                                        _p.PrintText(VarG.twoPointsIndispo + MSG.GetSentence("cannotFoundTargetX").Replace("[X]", VarG.skidbladnir.GetTranslatedName()));
                                    }
                                    break;

                                default:

                                    // A sector name followed by an integer. With 4 tokens, the
                                    // integer is a tower number in 1..towerList.Count: with 3
                                    // towers, 3 is accepted while 0 or 4 print the incorrect
                                    // message. With 5 tokens and both values integers, they are
                                    // raw x and z coordinates.
                                    if (Territoire.IsATerritoire(tempCut1) & tempCut2_isINT)
                                    {
                                        if (cmdValues.Length == 4)
                                        {
                                            if (tempCut2_Value > Territoire.GetByName(tempCut1).towerList.Count || tempCut2_Value <= 0)
                                            {
                                                MSG.PrintIncorrect();
                                            }
                                            else
                                            {
                                                Debug.Log("is a tower " + tempCut2);
                                                _p.SetCRD(CRDManager.C(tempCut1, tempCut2_Value));
                                            }
                                        }
                                        else if (cmdValues.Length == 5 && tempCut3_isINT)
                                        {
                                            Debug.Log("is raw coordinates + sector");
                                            // Only x is range-checked, to -999..999; z is passed
                                            // as given, and y is set to 0.
                                            if (tempCut2_Value < 1000 && tempCut2_Value > -1000)
                                            {
                                                _p.SetCRD(CRDManager.C(Territoire.GetByName(tempCut1), new Vector3(tempCut2_Value, 0, tempCut3_Value)));

                                            }

                                            else
                                            {
                                                _p.PrintText(MSG.GetWord("erreurCoord") + " " + MSG.GetWord("valuesError"), MSGcolor.Error);
                                            }

                                        }
                                        else
                                        {
                                            MSG.PrintIncorrect();
                                        }
                                    }

                                    else
                                    {
                                        MSG.PrintIncorrect();
                                    }

                                    break;
                            }

                        return true;

                    }
                    else
                    {
                        MSG.PrintIncorrect();
                        return true;
                    }
                }

            }
            // Commands that OnCmd_Basic continued on with only one token end here unhandled.
            return false;
        }
        #endregion
    }

}
