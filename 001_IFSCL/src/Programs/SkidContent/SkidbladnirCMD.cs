/*
 * Handles terminal commands for the Skidbladnir on the SC console and reports whether they were
 * handled. Returning true means the command was consumed, even when it only printed an error, and
 * false means it was not handled here. Both command words first need
 * ProgramsF.IsUsingScOrBranchedLp and an installed PrgSkidControl. "sktrans" or "sktransf" opens
 * and closes the transfer window and manages warrior selection and transfer mode. "skid" opens the
 * control and docking windows, scrolls to a module, or runs navigation, autopilot, heading, speed
 * and order sub-commands on VarG.skidbladnir, most of them after checking build status, power,
 * battle, driver and autopilot state.
 */
using IFSCL.RealWorld;
using IFSCL.VirtualWorld;
using IFSCL;
using UnityEngine;
using System;
using IFSCL.Skid;

namespace IFSCL.Programs.SkidContent
{
    public static class SkidbladnirCMD
    {
            /// <summary>
            /// Works from the command already split into words in the CmdContext. a holds every
            /// word including the command word, so a.Length 2 means one argument. debut is the
            /// command word, and val0 and val1 are the words that follow it. intVal1 is used only
            /// together with val1_isInt, as the integer form of val1. intVal2 and val2_isInt are
            /// read but not used below.
            /// </summary>
            public static bool CheckCMDmultiple(CmdContext c)
        {
            var a=c.cmdValues;
            var debut = c.cutDebut;
            var val0 = c.cutValeur0;
            var val1 = c.cutValeur1;
            var val1_isInt = c.cutValeur1_isINT;
            var val2_isInt = c.cutValeur2_isINT;
            var intVal1 = c.cutValeurX1;
            var intVal2 = c.cutValeurX2;

            // Without the SC console or a branched LP in use, or with PrgSkidControl not
            // installed, both command words return false and are left unhandled.
            if (ProgramsF.IsUsingScOrBranchedLp() == false) return false;

            var prg = ProgramsF.GetAByOS<PrgSkidControl>(IFSCL.OSTarget.SC);
            if (prg.installed == false) return false;

            
            // Only "sktrans", "sktransf" and "skid" are handled here; any other command word falls
            // through to return false.
            switch (debut)
            {
                case "sktrans":
                case "sktransf":
                    var prg2 = ProgramsF.GetAByOS<PrgSkidTrans>(IFSCL.OSTarget.SC);
                    
                    // OnCmd_MinMax gets the first chance at the first argument; if it returns true
                    // the command is finished.
                    if(prg2.OnCmd_MinMax(val0,a.Length)) return true;

                    // A bare "sktrans" toggles the window. It closes the window when open.
                    // Otherwise it opens only with a core or shell connection, and without one it
                    // reports the Replika key or the cable key as missing, depending on whether
                    // the last registered sector's superc is a Replika.
                    if (a.Length == 1)
                    {
                        if (prg2.IsOpen())
                        {
                            prg2.CloseWin();
                        }
                        else if (VarG.skidbladnir.HasCoreOrShellConnexion())
                        {
                            prg2.ExecuteOrClose();
                        }
                        else if (VarG.skidbladnir.lastRegisteredSector.superc.IsReplika())
                        {
                            prg2.CompAnomalyQuery(AnomalyString.Connex_ReplikaKey_Skid_Missing);
                        }
                        else
                        {
                            prg2.CompAnomalyQuery(AnomalyString.Connex_CableKey_Skid_Missing);
                        }
                        return true;
                    }

                    // Any argument needs the window to be open and then a started mission, checked
                    // in that order, each failure printing its own message and consuming the
                    // command.
                    if (!prg2.IsOpen(true))
                    {
                        prg2.PrintNotOpened();
                        return true;
                    }

                    if (!MissionManager.started)
                    {
                        MSG.PrintWord_OnCurrent("blocNeedsMission", MSGcolor.Red);
                        return true;
                    }

                    if (a.Length == 2)
                    {
                        // A warrior name toggles that warrior's selection, but only for one known
                        // from SC, in the team, with controle None and neither jeremie nor franz.
                        // Any other warrior name prints the incorrect message. In embarquement
                        // mode the selection cannot be changed by hand and the selectionAutoForEBQ
                        // sentence is printed instead.
                        if (LyokoGuerrier.IsLyokoGuerrier(val0))
                        {
                            var lw = LyokoGuerrier.GetByName(val0);
                            if (lw.isKnownFromSC && lw.IsInTeam() && lw.controle == XanaControlStatus.None && lw != VarG.jeremie && lw != VarG.franz)
                            {
                                if (prg2.skidTransMode == SkidTransMode.embarquement)
                                {
                                    prg2.PrintSentence("selectionAutoForEBQ", MSGcolor.Red);
                                }
                                else if (prg2.IsLwSelected(lw))
                                {
                                    prg2.DeselectLW(lw);
                                    // The translated warrior name replaces the [X] token in the
                                    // sentence.
                                    prg2.PrintText(MSG.GetSentence("deselectXForSkTrans").Replace("[X]", lw.nomTraduit));
                                }
                                else
                                {
                                    prg2.SelectLw(lw);
                                    prg2.PrintText(MSG.GetSentence("selectXForSkTrans").Replace("[X]", lw.nomTraduit));
                                }
                                return true;
                            }

                            MSG.PrintIncorrect();
                            return true;
                        }

                        // Single arguments that are not warrior names: clear/reset and all change
                        // the whole selection and are refused in embarquement mode; exe runs the
                        // transfer; the remaining aliases pick a transfer mode. Anything else
                        // prints the incorrect message but is still consumed.
                        switch (val0)
                        {
                            case "clear":
                            case "reset":
                                if (prg2.skidTransMode == SkidTransMode.embarquement)
                                {
                                    prg2.PrintSentence("selectionAutoForEBQ", MSGcolor.Red);
                                }
                                else
                                {
                                    prg2.UnSelectAll();
                                }
                                return true;
                            case "all":
                                if (prg2.skidTransMode == SkidTransMode.embarquement)
                                {
                                    prg2.PrintSentence("selectionAutoForEBQ", MSGcolor.Red);
                                }
                                else
                                {
                                    prg2.SelectAll();
                                }
                                return true;
                            case "exe":
                                prg2.OnCmd_Exe();
                                return true;
                            case "ebq":
                            case "embarquement":
                            case "ein":
                            case "energizein":
                                UnityEngine.Debug.Log("ebq command recognized");
                                prg2.SetMode(SkidTransMode.embarquement, true);
                                return true;
                            case "dbq":
                            case "debarquement":
                            case "eout":
                            case "energizeout":
                                prg2.SetMode(SkidTransMode.debarquement, true);
                                return true;
                            case "tsl":
                            case "translation":
                            case "tpin":
                            case "teleportin":
                                // The translation modes are allowed only while the Skidbladnir is
                                // in Replika; otherwise a Skid_NotInReplika anomaly is reported
                                // and the mode is left unchanged.
                                if (VarG.skidbladnir.IsInReplika())
                                {
                                    prg2.SetMode(SkidTransMode.translation, true);
                                }
                                else
                                {
                                    prg2.CompAnomaly(AnomalyString.Skid_NotInReplika);
                                }
                                return true;
                            case "dtl":
                            case "dtsl":
                            case "detranslation":
                            case "tpout":
                            case "teleportout":
                                if (VarG.skidbladnir.IsInReplika())
                                {
                                    prg2.SetMode(SkidTransMode.detranslation, true);
                                }
                                else
                                {
                                    prg2.CompAnomaly(AnomalyString.Skid_NotInReplika);
                                }
                                return true;
                            default:
                                MSG.PrintIncorrect();
                                return true;
                        }
                    }

                    // Three or more words that pass the window and mission checks are consumed
                    // without any action.
                    return true;
                case "skid":
                    // A bare "skid" closes the control window and the docking field window
                    // together when the control window is open.
                    if(a.Length == 1)
                    {
                        if (prg.IsOpen())
                        {
                            prg.CloseWin();

                            var prgC = ProgramsF.GetA_SC<PrgSkidDockingField>();
                            prgC.CloseWin();
                        }
                        else
                        {
                            // When the build is not Active, only a Building status with a core or
                            // shell connection opens anything, and then it is the docking field
                            // window; a Building status without a connection reports the missing
                            // key, and any other status prints indispo.
                            if(VarG.skidbladnir.GetStatus() != VirtualBuildStatus.Active)
                            {
                                if (VarG.skidbladnir.GetStatus() == VirtualBuildStatus.Building)
                                {
                                    if (VarG.skidbladnir.HasCoreOrShellConnexion())
                                    {
                                        ProgramsF.GetA_SC<PrgSkidDockingField>().ExecuteOrClose();
                                    }
                                    else if (VarG.skidbladnir.lastRegisteredSector.superc.IsReplika())
                                    {
                                        prg.CompAnomalyQuery(AnomalyString.Connex_ReplikaKey_Skid_Missing);
                                    }
                                    else
                                    {
                                        prg.CompAnomalyQuery(AnomalyString.Connex_CableKey_Skid_Missing);
                                    }
                                }
                                else
                                {
                                    MSG.PrintText(MSG.GetWord("indispo"),OSTarget.SC);
                                }
                            }
                            else
                            {
                                // When Active and connected, the control window is toggled first
                                // and then the docking field is told about the skid command.
                                if (VarG.skidbladnir.HasCoreOrShellConnexion())
                                {
                                    prg.ExecuteOrClose();
                                        ProgramsF.GetA_SC<PrgSkidDockingField>().OnSkidCmd();                                      
                                }
                                else if (VarG.skidbladnir.lastRegisteredSector.superc.IsReplika()) 
                                {
                                    prg.CompAnomalyQuery(AnomalyString.Connex_ReplikaKey_Skid_Missing);
                                  
                                }
                                else
                                {
                                    prg.CompAnomalyQuery(AnomalyString.Connex_CableKey_Skid_Missing);
                                }
                            }
                        }

                        return true;
                    }
                    else
                    {
                        // A module name or shortcut scrolls the panel to that module when it is
                        // the only argument; with more words it is consumed without action, so
                        // module names take priority over every sub-command below.
                        if (VarG.skidbladnir.moduleManager.GetByNameOrShortcut(val0) != null)
                        {
                            var mod = VarG.skidbladnir.moduleManager.GetByNameOrShortcut(val0);
                            
                            if (a.Length == 2)
                            {
                                SkidPanelManager.instance.ScrollToPanel(mod);
                            }
                            return true;
                        }
                        else
                        {
                            if (a.Length == 2)
                            {
                                // A single non-module argument returns false when the build is not
                                // Active. During an lgTransition any word, known or not, prints
                                // skidIsManoeuvering and is consumed. Otherwise only demater and
                                // checkup are accepted, and only while the SC Lyoko connection is
                                // Connecte; other words return false.
                                if (VarG.skidbladnir.GetStatus() != VirtualBuildStatus.Active) return false;
                                    if (VarG.skidbladnir.linkedLGuide.lgTransition == LgTransitions.None)
                                    {
                                       
                                    switch (val0)
                                    {
                                        case "demater":
                                            if (ProgramsF.GetAByOS<PrgLyokoConnect>(OSTarget.SC).GetStatus() != ConnexionStatus.Connecte)
                                            {
                                                MSG.PrintSentence("connexionLyokoNeeded", IFSCL.OSTarget.SC);
                                                return true;
                                            }
                                            break;
                                        case "checkup":
                                            if (ProgramsF.GetAByOS<PrgLyokoConnect>(OSTarget.SC).GetStatus() != ConnexionStatus.Connecte)
                                            {
                                                MSG.PrintSentence("connexionLyokoNeeded", IFSCL.OSTarget.SC);
                                                return true;
                                            }
                                            break;
                                        default:
                                            return false;
                                    }


                                    // The second switch runs the action once the first switch has
                                    // validated the word and the connection.
                                    switch (val0)
                                    {
                                        case "demater":
                                            VarG.skidbladnir.Devirtualiser(DematerOriginType.SC);
                                            break;
                                        case "checkup":
                                            VarG.skidbladnir.DoOverallCheckup();
                                            break;

                                    }
                                        
                                    }
                                    else
                                    {
                                        MSG.PrintText(VarG.twoPointsIndispo + MSG.GetSentence("skidIsManoeuvering"),IFSCL.OSTarget.SC);                                                                                                                   
                                    }
                                    return true;
                            }
                            else
                            if (a.Length == 3)
                            {
                                // Two-argument sub-commands need an Active build with raw power
                                // on. Every path inside this block returns, so the order command
                                // below is reached only when the build is not Active or raw power
                                // is off.
                                if (VarG.skidbladnir.GetStatus() == VirtualBuildStatus.Active && VarG.skidbladnir.rawPowerState == RawPowerState.On)
                                {

                                  // autopilot on enables the autopilot only when it is off and
                                  // CanAutoPilot allows it; when it is already on, nothing is
                                  // printed. Messages go to the OS currently used at the Pupitre.
                                  if (val0 == "autopilot" || val0 == "autopilotage"  )
                                  {
                                      if(val1 == "on")
                                      {
                                            if (VarG.skidbladnir.autopilot.isEnabled == false)
                                            {
                                                if(VarG.skidbladnir.CanAutoPilot() == false)
                                                {
                                                    MSG.PrintSentence("autopilotUnavailable",IFSCL.RealWorld.Pupitre.GetCurrentlyUsedOS(),MSGcolor.Red);                                                           
                                                }
                                                else
                                                {
                                                    
                                                    Skidbladnir.instance.autopilot.Setup(true);
                                                }
                                            }
                                         return true;
                                      }
                                            
                                  }   

                                  // autopilot off disables it only when enabled and is silent
                                  // otherwise; any value other than on or off falls through to the
                                  // checks below and ends up returning false.
                                  if (val0 == "autopilot" || val0 == "autopilotage")
                                  {
                                      if(val1 == "off")
                                      {
                                            if (VarG.skidbladnir.autopilot.isEnabled)
                                            {
                                                    
                                                    Skidbladnir.instance.autopilot.Setup(false);
                                            }
                                         return true;
                                      }
                                  }


                                    // cap needs an integer value and is refused during a battle,
                                    // while a battle is starting, without a driver, under
                                    // autopilot, or outside a WorldG territory. The accepted
                                    // heading range is -360 to 360 inclusive: 400 prints
                                    // valuesError, while -90 is passed to SetCapTarget.
                                    if(val0 == "cap" && val1_isInt)
                                    {              
                                        
                                        if(VarG.skidbladnir.linkedLGuide.battleProfile.inBattle || VarG.skidbladnir.startingBattle || VarG.skidbladnir.IsThereDriver() == false || VarG.skidbladnir.autopilot.isEnabled || VarG.skidbladnir.linkedLGuide.GetTerritoire().tType != TerritoireType.WorldG)
                                        {
                                            MSG.PrintWord("failedOperation",IFSCL.RealWorld.Pupitre.GetCurrentlyUsedOS(),MSGcolor.Red);
                                        }
                                        else
                                        {
                                            

                                            if(intVal1 > 360 || intVal1 < -360)
                                            {
                                                MSG.PrintText(MSG.GetWord("valuesError"),IFSCL.RealWorld.Pupitre.GetCurrentlyUsedOS(),MSGcolor.Red);
                                            }
                                            else
                                            {
                                                VarG.skidbladnir.SetCapTarget(intVal1, true);
                                            }                                            
                                        }
                                    

                                        return true;
                                    }
                                    else if(val0 == "hspeed" && val1_isInt)
                                    {               
                                        if(VarG.skidbladnir.linkedLGuide.battleProfile.inBattle || VarG.skidbladnir.startingBattle || VarG.skidbladnir.IsThereDriver() == false || VarG.skidbladnir.autopilot.isEnabled || VarG.skidbladnir.linkedLGuide.GetTerritoire().tType != TerritoireType.WorldG)
                                        {
                                            MSG.PrintWord("failedOperation",IFSCL.RealWorld.Pupitre.GetCurrentlyUsedOS(),MSGcolor.Red);
                                        }
                                        else
                                        {
                                            VarG.skidbladnir.moduleManager.turboHelix.SetSpeedTarget((intVal1/100f)*SkidTurbohelix.maxTargetSpeed);
                                        }

                                        return true;
                                    }  

                                    else if(val0 == "do")
                                    {
                                        // do is refused during a battle, while one is starting, or
                                        // under autopilot. dock and undock need nothing more, but
                                        // the other actions also need a driver. Unknown actions
                                        // fall through to return false.
                                        if(VarG.skidbladnir.linkedLGuide.battleProfile.inBattle || VarG.skidbladnir.startingBattle || VarG.skidbladnir.autopilot.isEnabled)
                                        {
                                            MSG.PrintWord("failedOperation",IFSCL.RealWorld.Pupitre.GetCurrentlyUsedOS(),MSGcolor.Red);
                                            return true;
                                        }
                                        else
                                        {
                                            switch(val1)
                                            {
                                                case "dock":
                                                case "arrimer":
                                                case "arrim":
                                                    if (!VarG.skidbladnir.TryDock())
                                                    {
                                                        MSG.PrintWord("failedOperation",IFSCL.RealWorld.Pupitre.GetCurrentlyUsedOS(),MSGcolor.Red);
                                                    }

                                                    return true;
                                                case "undock":
                                                case "desarrim":
                                                case "desarrimer":
                                                    if (!VarG.skidbladnir.UnDock(true, false))
                                                    {
                                                        MSG.PrintWord("failedOperation",IFSCL.RealWorld.Pupitre.GetCurrentlyUsedOS(),MSGcolor.Red);
                                                    }
                                                    return true;
                                            }

                                           // The driver check comes after the dock and undock
                                           // cases, so those two work without a driver.
                                           if (VarG.skidbladnir.IsThereDriver() == false)
                                           {
                                            MSG.PrintWord("failedOperation",IFSCL.RealWorld.Pupitre.GetCurrentlyUsedOS(),MSGcolor.Red);
                                            return true;
                                           }
                                            
                                            
                                            switch (val1)
                                            {
                                                case "entrer":
                                                case "enter":
                                                    if (!VarG.skidbladnir.TryEnterCurrent())
                                                    {
                                                        MSG.PrintWord("failedOperation",IFSCL.RealWorld.Pupitre.GetCurrentlyUsedOS(),MSGcolor.Red);
                                                    }
                                                    return true;
                                                case "leave":
                                                case "desengager":
                                                    if (!VarG.skidbladnir.TryLeaveCurrent())
                                                    {
                                                        MSG.PrintWord("failedOperation",IFSCL.RealWorld.Pupitre.GetCurrentlyUsedOS(),MSGcolor.Red);
                                                    }
                                                    return true;
                                                case "align":
                                                case "aligner":
                                                    if (!VarG.skidbladnir.TryAlignCurrent())
                                                    {
                                                        MSG.PrintWord("failedOperation",IFSCL.RealWorld.Pupitre.GetCurrentlyUsedOS(),MSGcolor.Red);
                                                    }
                                                    return true;
                                                case "dive":
                                                case "plonger":
                                                    if(!VarG.skidbladnir.TryDive())
                                                    {
                                                        MSG.PrintWord("failedOperation",IFSCL.RealWorld.Pupitre.GetCurrentlyUsedOS(),MSGcolor.Red);
                                                    }
                                                    return true;
                                            }

                                        }
                                    }

                                    else if(val0 == "to")
                                    {
                                        // to is refused during a battle, while one is starting, or
                                        // without a driver; unlike cap and do, it is not blocked
                                        // by the autopilot.
                                        if(VarG.skidbladnir.linkedLGuide.battleProfile.inBattle || VarG.skidbladnir.startingBattle || VarG.skidbladnir.IsThereDriver() == false)
                                        {
                                            MSG.PrintWord("failedOperation",IFSCL.RealWorld.Pupitre.GetCurrentlyUsedOS(),MSGcolor.Red);
                                        }
                                        else
                                        {
                                            UnityEngine.Debug.Log("SKID TO");
                                            // An integer target is a tower number; when the
                                            // Skidbladnir is already near that tower, the command
                                            // is consumed without moving.
                                            if(val1_isInt)
                                            {
                                                if(VarG.skidbladnir.IsNearTower(intVal1))
                                                {      
                                                    return true;
                                                }
                                                
                                                VarG.skidbladnir.TryGoToTower(intVal1);
                                                return true;
                                            }
                                            else
                                            {
                                                // A territory name that belongs to VarG.scLyoko is
                                                // checked before the keywords: carthage goes to the
                                                // passage, and any other such territory goes to its
                                                // tunnel.
                                                if(Territoire.GetByName(val1) != null && Territoire.GetByName(val1).GetSuperc() == VarG.scLyoko)
                                                {
                                                    if(Territoire.GetByName(val1) == VarG.carthage)
                                                    {
                                                        VarG.skidbladnir.TryGoToPassage();
                                                    }
                                                    else
                                                    {                                        
                                                        VarG.skidbladnir.TryGoToTunnel(Territoire.GetByName(val1));
                                                    }
                                                    return true;
                                                }

                                                // The remaining keywords are garage, passage or
                                                // core, and sea or mer; any other value returns
                                                // false.
                                                switch(val1)
                                                {
                                                    case "garage":
                                                        VarG.skidbladnir.TryGoToGarage();
                                                        return true;
                                                    case "passage":
                                                    case "core":  
                                                        VarG.skidbladnir.TryGoToPassage();
                                                        return true;
                                                    case "sea":  
                                                    case "mer":  
                                                        VarG.skidbladnir.TryGoToSea();
                                                        return true;
                                                    default:
                                                        return false;
                                                }   
                                            }
                                        }

                                        return true;
                                    }

                                    return false;
                                }

                                // order or ordre passes val1 to PrgVirtualBuilder as the
                                // Skidbladnir build value, along with the command word.
                                if(val0 == "order" || val0 == "ordre")
                                {
                                    ProgramsF.GetA_SC<PrgVirtualBuilder>().TrySubmitValue(debut,global::VirtualBuildValue.Skidbladnir,val1);
                                    return true;
                                }
                                    
                            }
                        }
                    }
                    // Leaving the switch returns false, for example with three or more arguments
                    // that do not start with a module name, or a three-word skid command other
                    // than order when the build is not Active or power is off.
                    break;
            }
            
            return false;
        }
    }
}
