/*
 * Handles virtual builder console commands on the PDM console once the builder is installed. Two
 * command forms share this method. A command starting with a buildable's name sets one parameter
 * of that buildable through TrySubmitValue: code, energy allocation, sea level, tower road, tower
 * access or bipolar entrance coordinates. A command starting with build or vbuild drives the
 * builder itself: toggle, restore, maze, simulate, compile, stop, exe, or linking a buildable by
 * name. A buildable-name command whose argument matches no parameter word falls through to the
 * build check and normally returns false.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using IFSCL.Database;
using IFSCL.VirtualWorld;
using IFSCL.RealWorld;
using IFSCL.Programs;
using IFSCL.UI;

namespace IFSCL.Programs
{
    public class PrgVirtualBuilderCMD
    {
        #region CMD

        public static bool CheckCMD(CmdContext c)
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

            // Any console other than PDM is rejected before the builder is looked up.
            if (Pupitre.GetCurrentlyUsedOS() != OSTarget.PDM)
            {
                return false;
            }

            var bldPrg = ProgramsF.GetA_SC<PrgVirtualBuilder>();

            // An uninstalled builder leaves every command unhandled.
            if (!bldPrg.installed) return false;

            // The first token is tried as a buildable name, so a command like "X code 42" names
            // the buildable first and the parameter word second.
            if (VirtualBuild.GetBuildableByName(tempCutDebut) != null)
            {

                // cmdValues counts the command name too. A length of 3 therefore means one
                // parameter word plus one value, and 4 means a parameter word plus two values.
                if (cmdValues.Length >= 1)
                {

                    switch (tempCut0)
                    {
                        case "cancel":
                        case "annuler":
                        case "stop":
                            // Closing the window returns true. A closed window prints the
                            // not-opened message and returns false here, while the build form
                            // further down returns true in that case.
                            if (bldPrg.IsOpen(false))
                            {
                                bldPrg.CloseWin(false);
                                return true;
                            }
                            else
                            {
                                bldPrg.PrintNotOpened();
                                return false;
                            }

                        case "bc":
                        case "codebuild":
                        case "code":
                        case "buildcode":
                            if (bldPrg.IsOpen(false))
                            {
                                // Exactly one value must follow the parameter word. Any other
                                // count prints the incorrect-command message but still consumes
                                // the command.
                                if (cmdValues.Length == 3)
                                {
                                    bldPrg.TrySubmitValue(tempCutDebut, VirtualBuildValue.Code, tempCut1);
                                }
                                else
                                {
                                    MSG.PrintIncorrect();
                                }
                                return true;
                            }
                            else
                            {
                                bldPrg.PrintNotOpened();
                                return false;
                            }

                        case "alocate":
                        case "allocate":
                        case "allouer":
                        case "energy":
                        case "energie":
                            if (bldPrg.IsOpen(false))
                            {
                                if (cmdValues.Length == 3)
                                {
                                    bldPrg.TrySubmitValue(tempCutDebut, VirtualBuildValue.Allocation, tempCut1);
                                }
                                else
                                {
                                    MSG.PrintIncorrect();
                                }
                                return true;
                            }
                            else
                            {
                                bldPrg.PrintNotOpened();
                                return false;
                            }

                        case "sea":
                        case "sealevel":
                        case "mernumerique":
                        case "niveaumer":
                        case "niveaumernum":
                            if (bldPrg.IsOpen(false))
                            {
                                if (cmdValues.Length == 3)
                                {
                                    bldPrg.TrySubmitValue(tempCutDebut, VirtualBuildValue.SeaLevel, tempCut1);
                                }
                                else
                                {
                                    MSG.PrintIncorrect();
                                }
                                return true;
                            }
                            else
                            {
                                bldPrg.PrintNotOpened();
                                return false;
                            }

                        case "towerroad":
                        case "roadtower":
                        case "tr":
                        case "routetour":
                        case "tourroute":
                        case "tourroad":
                            if (bldPrg.IsOpen(false))
                            {
                                if (cmdValues.Length == 3)
                                {
                                    bldPrg.TrySubmitValue(tempCutDebut, VirtualBuildValue.Road, tempCut1);
                                }
                                else
                                {
                                    MSG.PrintIncorrect();
                                }
                                return true;
                            }
                            else
                            {
                                bldPrg.PrintNotOpened();
                                return false;
                            }

                        case "toweraccess":
                        case "accestower":
                        case "accestour":
                        case "accestours":
                        case "at":
                        case "touracces":
                        case "toursacces":
                        case "ta":
                            if (bldPrg.IsOpen(false))
                            {
                                Debug.Log("cmdValues " + cmdValues.Length + " || " + tempCut1);
                                if (cmdValues.Length == 3)
                                {
                                    bldPrg.TrySubmitValue(tempCutDebut, VirtualBuildValue.Access, tempCut1);
                                }
                                else
                                {
                                    MSG.PrintIncorrect();
                                }
                                return true;
                            }
                            else
                            {
                                bldPrg.PrintNotOpened();
                                return false;
                            }

                        case "crdbipolaires":
                        case "coordonneesbip":
                        case "coordonneesbipolaires":
                        case "coordonnéesbipolaires":
                        case "crdbipolar":
                        case "bipolarcoordinates":
                        case "bipolarcrd":
                        case "crdbc":
                        case "bpc":
                        case "bpccrd":
                        case "crdbpc":
                            if (bldPrg.IsOpen(false))
                            {
                                // Bipolar entrance coordinates need two values: "X bpc 3 5"
                                // submits "3" and "5" as separate strings.
                                if (cmdValues.Length == 4)
                                {
                                    Debug.Log("bipolarEntrance " + tempCut1 + "_" + tempCut2);
                                    bldPrg.TrySubmitValue(tempCutDebut, VirtualBuildValue.BipolarEntrance, tempCut1, tempCut2);
                                }
                                else
                                {
                                    MSG.PrintIncorrect();
                                }
                                return true;
                            }
                            else
                            {
                                bldPrg.PrintNotOpened();
                                return false;
                            }

                        // An unknown parameter word does not end the method here. Control drops to
                        // the build check, which a buildable name passes only if it is itself
                        // build or vbuild.
                        default:

                            break;
                    }
                }

            }


            if (tempCutDebut == "build" || tempCutDebut == "vbuild")
            {
                // The clone protection story flag takes priority over every build form, including
                // the bare toggle.
                if (StoryConstantList.GetREF(StoryConstantType.SC0346_W5E01P08_IsCloneProtecMODON).IsOn())
                {
                    UI.BubbleThoughtManager.Call(BubbleT.Narrator, "SC0346_cmd");
                    return true;
                }
                else if (cmdValues.Length == 1)
                {
                    bldPrg.ExecuteOrClose();
                    return true;
                }
                else if (!bldPrg.IsOpen(false))
                {
                    bldPrg.PrintNotOpened();
                    return true;
                }
                else
                {
                    // OnCmd_MinMax runs only once the window is open, and before the two-token
                    // dispatch. Forms with more than one argument that it does not consume return
                    // false.
                    if (bldPrg.OnCmd_MinMax(tempCut0, cmdValues.Length)) return true;
                    if (cmdValues.Length == 2)
                    {

                        Debug.Log("BUILD CMD");

                        switch (tempCut0)
                        {
                            case "restore":
                            case "retrieve":
                            case "backup":
                            case "restaurer":
                            case "restauration":
                                bldPrg.RestoreBuildParameters();
                                return true;

                            case "labyrinthe":
                            case "maze":
                                // The maze is linked under its translated name. When that leaves
                                // garageSkid as the latest modified build, the maze's build code
                                // is also submitted as the code.
                                bldPrg.TrySubmitValue(VarG.scLyoko.mazeManager.GetTranslatedName(), VirtualBuildValue.ByLink);
                                if (bldPrg.latestBuildModified == VarG.garageSkid)
                                {
                                    bldPrg.TrySubmitValue(VarG.scLyoko.mazeManager.GetTranslatedName(), VirtualBuildValue.Code, VarG.scLyoko.mazeManager.buildCode);
                                }
                                return true;

                            case "sim":
                            case "simuler":
                            case "simulate":
                            case "simulation":
                                bldPrg.SimulateValues();
                                return true;

                            case "compile":
                            case "compiler":
                            case "compilation":
                            case "compil":
                                bldPrg.StartCompile();
                                return true;
                            case "stop":
                                bldPrg.OnCmd_Stop();
                                return true;
                            case "exe":
                                bldPrg.OnCmd_Exe();
                                return true;
                            default:
                                // Any other non-empty word is taken as a link target. A word
                                // containing skid but neither garage nor hangar uses ByLinkSkid:
                                // "myskid" links as a skid, while "hangarskid" uses plain ByLink.
                                // An empty word returns false.
                                if (tempCut0 != "")
                                {
                                    if (tempCut0.Contains("skid") && !tempCut0.Contains("garage") && !tempCut0.Contains("hangar"))
                                        bldPrg.TrySubmitValue(tempCut0, VirtualBuildValue.ByLinkSkid);
                                    else bldPrg.TrySubmitValue(tempCut0, VirtualBuildValue.ByLink);

                                    return true;
                                }
                                break;
                        }
                    }
                }
            }
            return false;
        }
        #endregion
    }
}
