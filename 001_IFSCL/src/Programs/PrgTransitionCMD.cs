/*
 * Handles Player-terminal commands for warrior links, virtualization and multi-virtualization,
 * sector display, scans and health scans, devirtualization, front revirtualization, DNA analysis
 * and memory analysis. CheckCMD returns false to hand a command to other handlers, and true once
 * it has handled the command, even if only to print an error. The shared PrgTransition instance
 * does most of the work. The static scanInProgress, virtInProgress and revirtInProgress flags and
 * the VarG scan, devirt and revirt lists decide which commands are blocked while another procedure
 * runs. CanDevirtCall and IsLgValueOk are checks used by several branches.
 */
using Beebyte.Obfuscator;
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.RealWorld.Inventory;
using IFSCL.UI;
using IFSCL.VirtualWorld;
using System.Linq;

namespace IFSCL.Programs
{
    /// <summary>
    /// Stateless dispatcher. Every call reads its input from the CmdContext and its state from
    /// static game objects, so nothing here carries over between commands.
    /// </summary>
    public static class PrgTransitionCMD
    {
        // TERMINAL CMD -------------------------------------------------------------------------

        public static bool CheckCMD(CmdContext c)
        {
            // The context fields are copied into locals so the branches can use short names.
            // cutDebut is the keyword, cutValeur0 to cutValeur3 are the following words, and each
            // cutValeurX value is read only after its matching isINT flag has been checked.
            string[] cmdValues = c.cmdValues;
            string cutDebut = c.cutDebut;
            string cutValeur0 = c.cutValeur0;
            string cutValeur1 = c.cutValeur1;
            string cutValeur2 = c.cutValeur2;
            string cutValeur3 = c.cutValeur3;
            bool cutValeur0_isINT = c.cutValeur0_isINT;
            bool cutValeur1_isINT = c.cutValeur1_isINT;
            bool cutValeur2_isINT = c.cutValeur2_isINT;
            bool cutValeur3_isINT = c.cutValeur3_isINT;
            int cutValeurX0 = c.cutValeurX0;
            int cutValeurX1 = c.cutValeurX1;
            int cutValeurX2 = c.cutValeurX2;
            int cutValeurX3 = c.cutValeurX3;

            #region Main filter

            // Only the Player console runs these commands. Any other OS gets false, so the
            // terminal can try its other command handlers.
            if (Pupitre.GetCurrentlyUsedOS() != OSTarget.Player)
            {
                return false;
            }
            else if (cutDebut != "link" && cutDebut != "liaison"
                     && cutDebut != "virt" && cutDebut != "diffvirt" && cutDebut != "defvirt"
                     && cutDebut != "transf" && cutDebut != "transfert" && cutDebut != "transfer"
                     && cutDebut != "sector" && cutDebut != "territoire" && cutDebut != "territoires" && cutDebut != "sectors"
                     && cutDebut != "scan" && cutDebut != "hscan"
                     && cutDebut != "devirt"
                     && cutDebut != "frontrevirt" && cutDebut != "revirtfront" && cutDebut != "adn" && cutDebut != "dna" && cutDebut != "memory" && cutDebut != "memoire")
            {
                // Any keyword outside this list is not handled here and returns false. Every
                // listed keyword is answered by this method from this point on, except where a
                // branch returns false.
                return false;
            }
            else if (StoryConstantREF.GetByEnum(StoryConstantType.falsehandshakepointer).IsOn())
            {
                // While the falsehandshakepointer story constant is on, every accepted keyword
                // shows the eternal-error anomaly and is consumed. No branch below runs.
                PrgAnomaly.ExecuteComposite(AnomalyString.prgEternalError, OSTarget.Player);
                return true;
            }

            // Fetched once and reused as the target of most branches. A few lines call
            // GetA_SC<PrgTransition>() again through the same accessor.
            PrgTransition _action = ProgramsF.GetA_SC<PrgTransition>();

            #endregion
            #region Targetable function shared between superscan, monoscan, ultrascan

            // Shared by the tsuperscan, tmonoscan and tultrascan targets of "virt to". If the scan
            // program is open and has a scanned tower, it sets that tower's sector and per-sector
            // ID as the virtualization target. Otherwise it prints an anomaly or a "disabled"
            // line. It always returns true, so the caller's command counts as handled.
            bool TargetGenericTowerScan(Generic_PrgTowerscan prg, string windowTitleName)
            {
                if (prg.IsOpen())
                {
                    if (prg.GetScannedTower(true) != null)
                    {
                        _action.SetVirtCRD_secteurTour(prg.GetScannedTower(false).GetTerritoire().GetNom(), prg.GetScannedTower(false).GetDisplayableID_perSector(), false);
                    }
                    else
                    {
                        // The [PROGRAM] placeholder in the sentence is replaced with the localized
                        // window title of the scan program that has no tower.
                        PrgAnomaly.ExecuteComposite(MSG.GetSentence(SentenceKey.indispoTourX).Replace("[PROGRAM]", MSG.GetWindowTitleName(windowTitleName)));
                    }
                }
                else
                {
                    MSG.PrintText(VarG.twoPointsIndispo + MSG.GetWindowTitleName(windowTitleName) + " " + MSG.GetWord(WordKey.disabled));
                }

                return true;
            }

            #endregion

            // Every accepted keyword stops the program's auto-close countdown before dispatch. The
            // null-conditional skips this when no gauge is set.
            _action.graph.autoCloseGauge?.StopAutoClose();


            #region LIAISON ---------------------------------------------------------------------------

            // Link is handled before the multi-virtualization check below, so it still works while
            // that procedure runs.
            if (cutDebut == "link" || cutDebut == "liaison")
            {
                // Every branch except memory and adn first passes the first argument and the word
                // count to OnCmd_MinMax. A true result means it handled the command, and nothing
                // else runs.
                if (_action.OnCmd_MinMax(cutValeur0, cmdValues.Length))
                {
                    return true;
                }

                switch (cmdValues.Length)
                {
                    // A bare "link" either opens or closes the transition program through
                    // ExecuteOrClose.
                    case 1:
                        ProgramsF.GetA_SC<PrgTransition>().ExecuteOrClose();
                        break;

                    case 2:
                        // "link <warrior>" selects that warrior, but only while the program is
                        // open. Any other second word, and any count above 2, is consumed with no
                        // message.
                        if (cutValeur0.IsLyokoGuerrier())
                        {
                            if (ProgramsF.GetA_SC<PrgTransition>().IsOpen())
                            {
                                ProgramsF.GetA_SC<PrgTransition>().SelectFromCommand(LyokoGuerrier.GetByName(cutValeur0));
                            }
                            else
                            {
                                _action.PrintNotOpened();
                            }
                        }

                        break;
                }

                return true;
            }

            #endregion
            #region DIFFVIRT ----------------------------------------------------------

            // While the multi-virtualization manager runs, every keyword that reaches this point
            // prints the "in progress" sentence. That includes diffvirt and defvirt themselves, so
            // their stop and exe forms are blocked here too.
            if (DiffVirtManager.IsRunning())
            {
                MSG.PrintSentence(SentenceKey.impoDiffvirtInProgress);
                return true;
            }

            #endregion //DIFFVIRT
            #region VIRT -------------------------------------------------------------

            if (cutDebut == "diffvirt" || cutDebut == "defvirt")
            {
                #region Check story constant
                // Story lock on multi-virtualization. A runtime value of 1 shows the virtError
                // thought bubble and any other positive value shows virtErrorMA. Zero or negative
                // lets the command through.
                var sct = StoryConstantList.GetREF(StoryConstantType.virtError);
                if (sct.GetRuntimeValue() > 0)
                {
                    if (sct.GetRuntimeValue() == 1)
                    {
                        BubbleThoughtManager.Call(BubbleT.virtError);
                    }
                    else
                    {
                        BubbleThoughtManager.Call(BubbleT.virtErrorMA);
                    }
                    return true;
                }
                #endregion

                // A bare keyword opens the manager. With two words they are tried in a fixed
                // order: stop, then exe, then an integer (for example "diffvirt 30" calls
                // SetTimer(30)), then a known warrior name.
                switch (cmdValues.Length)
                {
                    case 1:
                        DiffVirtManager.Call();
                        return true;

                    #region Length 2
                    case 2:
                        if (cutValeur0 == "stop")
                        {
                            DiffVirtManager.OnCmd_Stop();
                            return true;
                        }
                        else if (cutValeur0 == "exe")
                        {
                            DiffVirtManager.OnCmd_Exe();
                            return true;
                        }
                        else if (cutValeur0_isINT)
                        {
                            DiffVirtManager.SetTimer(cutValeurX0);
                            return true;
                        }
                        else if (IsLgValueOk(cutValeur0))
                        {
                            // Call runs before AddLG, so the manager is opened before the warrior
                            // is added.
                            DiffVirtManager.Call();
                            DiffVirtManager.AddLG(LyokoGuerrier.GetByName(cutValeur0));
                            return true;
                        }
                        break;
                    #endregion
                    #region Length 3
                    // With two or three warriors, every name must pass IsLgValueOk or nothing is
                    // added. No duplicate check is made here, so repeating a name passes the same
                    // warrior to AddLG twice.
                    case 3:
                        if (IsLgValueOk(cutValeur0) && IsLgValueOk(cutValeur1))
                        {
                            DiffVirtManager.Call();
                            DiffVirtManager.AddLG(LyokoGuerrier.GetByName(cutValeur0));
                            DiffVirtManager.AddLG(LyokoGuerrier.GetByName(cutValeur1));
                            return true;
                        }
                        break;
                    #endregion
                    #region Length 4
                    case 4:
                        if (IsLgValueOk(cutValeur0) && IsLgValueOk(cutValeur1) && IsLgValueOk(cutValeur2))
                        {
                            DiffVirtManager.Call();
                            DiffVirtManager.AddLG(LyokoGuerrier.GetByName(cutValeur0));
                            DiffVirtManager.AddLG(LyokoGuerrier.GetByName(cutValeur1));
                            DiffVirtManager.AddLG(LyokoGuerrier.GetByName(cutValeur2));
                            return true;
                        }
                        break;
                        #endregion
                }

                // Reached by any two-to-four-word form that matched nothing, and by five or more
                // words.
                MSG.PrintIncorrect();
                return true;
            }
            #endregion //VIRT (diffvirt / defvirt)
            // Single virtualization. Scan, revirtualization and an activated multi-virtualization
            // procedure are checked in that order, and each blocks the command with its own
            // sentence.
            if (cutDebut == "virt")
            {
                #region Check cmdInProgress

                if (PrgTransition.scanInProgress)
                {
                    MSG.PrintSentence(SentenceKey.impoScanInProgress);
                    return true;
                }
                else if (PrgTransition.revirtInProgress)
                {
                    MSG.PrintSentence(SentenceKey.impoRevirtInProgress);
                    return true;
                }
                else if (GestionnaireProcedures.diffvirt.IsActivated())
                {
                    MSG.PrintSentence(SentenceKey.impoDiffvirtInProgress);
                    return true;
                }

                #endregion

                #region Length 1
                // A bare "virt" shows the territories tab. If the program is already open, any
                // pending revirtualization is cancelled first. If it is closed, the tab is forced
                // before Execution opens the program, so it opens on that tab.
                if (cmdValues.Length == 1) //Open Tab
                {
                    if (_action.IsOpen(true))
                    {
                        _action.CancelRevirt();
                        _action.SetUpperTabType(_action.graph.upperTabManager.GetTabByType(UpperTabType.TERRITOIRES), boutonouauto: false);
                    }
                    else
                    {
                        _action.SetForceTransTab_OnOpening(UpperTabType.TERRITOIRES);
                        _action.Execution(false);
                    }

                    return true;
                }
                #endregion

                // Every form with arguments needs the program open, including the "to" targets
                // below.
                if (!_action.IsOpen(true)) //Program must be opened
                {
                    _action.PrintNotOpened();
                    return true;
                }

                #region Length 2
                else if (cmdValues.Length == 2)
                {
                    // A two-word form that is not min/max, stop or exe falls through to the checks
                    // below, where it ends as incorrect or as the bad-location popup.
                    if (_action.OnCmd_MinMax(cutValeur0, cmdValues.Length))
                    {
                        return true;
                    }
                    else if (cutValeur0 == "stop")
                    {
                        _action.OnCmd_Stop();
                        return true;
                    }
                    else if (cutValeur0 == "exe")
                    {
                        _action.OnCmd_Exe();
                        return true;
                    }
                }
                #endregion
                #region Length 3 || 4 || 5
                // "virt to <target>" has three words, "virt to <sector> <tower>" has four, and
                // "virt to <sector> <x> <z>" has five. All need a non-empty word after "to".
                if (cutValeur0 == "to" && cutValeur1 != "")
                {
                    #region Length 3
                    if (cmdValues.Length == 3)
                    {
                        #region Carthage
                        // Carthage can be targeted only once discovered, and always at coordinates
                        // 0, 0, 0. Before discovery the name falls through to the checks below.
                        if (VarG.carthage.IsNamed(cutValeur1) && VarG.otherData.carthageDiscovered)
                        {
                            _action.SetVirtCRD_secteurXYZ(cutValeur1, 0, 0, 0);
                            return true;
                        }
                        #endregion
                        #region Replika
                        else if (cutValeur1 == "replika" && VarG.skidbladnir.IsMater() && VarG.skidbladnir.IsInConnectedReplika())
                        {
                            // "replika" is accepted only while the Skidbladnir is materialized and
                            // inside a connected replika. It uses the same zero coordinates, with
                            // the extra argument false.
                            _action.SetVirtCRD_secteurXYZ(cutValeur1, 0, 0, 0, false);
                            return true;
                        }
                        #endregion

                        else if (IsLgValueOk(cutValeur1)) //TARGET / LYOKOGUERRIER
                        {
                            // A virtualized warrior held as the guardian's captured warrior cannot
                            // be targeted, and shows a scrambled-coordinates anomaly instead. Both
                            // outcomes then leave the if-chain and reach the final return true of
                            // the virt branch.
                            if (LyokoGuerrier.GetByName(cutValeur1).IsVirt() && VarG.gardienFonction.capturedLw == LyokoGuerrier.GetByName(cutValeur1))
                            {
                                PrgAnomaly.ExecuteComposite(MSG.GetWord(WordKey.erreurCoord)+ " " + MSG.GetWord(WordKey.targetCoordScrambled));
                            }
                            else
                            {
                                _action.SetVirtCRD_lyokoguerrier(cutValeur1);
                            }
                        }
                        #region Skidbladnir
                        else if (cutValeur1 == "skid" || cutValeur1 == "tskid")
                        {
                            // "skid" and "tskid" both need the Skidbladnir materialized. Otherwise
                            // the unavailable message names it through its translated name.
                            if (!VarG.skidbladnir.IsMater()) //Unnavailable
                            {
                                MSG.PrintText(VarG.twoPointsIndispo + MSG.GetSentence(SentenceKey.cannotFoundTargetX).Replace("[X]", VarG.skidbladnir.GetTranslatedName()));
                                return true;
                            }

                            if (cutValeur1 == "skid")
                            {
                                _action.SetVirtCRD_skid();
                                return true;
                            }
                            else if (cutValeur1 == "tskid")
                            {
                                if (VarG.skidbladnir.IsDockedToTower())
                                {
                                    // "tskid" targets the tower the Skidbladnir is docked at,
                                    // found through the linked guide's UnivIDAccessibleTower. The
                                    // skid control program then flashes its sync feedback.
                                    Tour tow = Tour.GetByUnivID(VarG.skidbladnir.linkedLGuide.UnivIDAccessibleTower);
                                    _action.SetVirtCRD_secteurTour(tow.GetTerritoire().GetNom(), tow.GetDisplayableID_perSector(), false);
                                    ProgramsF.GetA_SC<PrgSkidControl>().DoLightSyncFeedback();
                                }
                                else //Unnavailable
                                {
                                    MSG.PrintText(VarG.twoPointsIndispo + MSG.GetSentence(SentenceKey.targetXisntDockedTower).Replace("[X]", VarG.skidbladnir.GetTranslatedName()));
                                }
                                return true;
                            }
                        }
                        #endregion
                        #region Virtual Map
                        else if (cutValeur1 == "tmap")
                        {
                            if (Pupitre.GetCurrentlyUsedOS() == OSTarget.Player)
                            {
                                // A null virtual-map tower means none is selected. The message
                                // goes to the program's own osTarget.
                                if (Tour.GetVmapTower() != null)
                                {
                                    _action.SetVirtCRD_secteurTour(Tour.GetVmapTower().GetTerritoire().GetNom(), Tour.GetVmapTower().GetDisplayableID_perSector(), false);
                                    ProgramsF.GetA_SC<PrgVirtualMap>().DoLightSyncFeedback();
                                }
                                else
                                {
                                    MSG.PrintWord(WordKey.noTowerSelected, _action.osTarget);
                                }
                            }
                            else
                            {
                                MSG.PrintSentence(SentenceKey.notAvailableViaRemote, _action.osTarget);
                            }

                            return true;
                        }
                        #endregion
                        #region Superscan / Monoscan / Ultrascan

                        else if (cutValeur1 == "tsuperscan" && cmdValues.Length == 3 && ProgramsF.GetA_SC<PrgSuperscan>().installed)
                        {
                            // Each scan target is accepted only when that scan program is
                            // installed. If it is not installed, the name falls to the incorrect
                            // message below.
                            ProgramsF.GetA_SC<PrgSuperscan>().DoLightSyncFeedback();
                            return TargetGenericTowerScan(ProgramsF.GetA_SC<PrgSuperscan>(), "superscan");
                        }
                        else if (cutValeur1 == "tmonoscan" && cmdValues.Length == 3 && ProgramsF.GetA_SC<PrgMonoscan>().installed)
                        {
                            ProgramsF.GetA_SC<PrgMonoscan>().DoLightSyncFeedback();
                            return TargetGenericTowerScan(ProgramsF.GetA_SC<PrgMonoscan>(), "monoscan");
                        }
                        else if (cutValeur1 == "tultrascan" && cmdValues.Length == 3 && ProgramsF.GetA_SC<PrgUltrascan>().installed)
                        {
                            ProgramsF.GetA_SC<PrgUltrascan>().DoLightSyncFeedback();
                            return TargetGenericTowerScan(ProgramsF.GetA_SC<PrgUltrascan>(), "ultrascan");
                        }
                        #endregion


                        else //Incorrect
                        {
                            // Reached by any three-word target that none of the names above
                            // accepted, including Carthage before discovery.
                            MSG.PrintIncorrect();
                            return true;
                        }
                    }
                    #endregion
                    #region Length 4 || 5
                    else if (cutValeur2 != "" && Territoire.IsATerritoire(cutValeur1, true, true) && cmdValues.Length <= 5)
                    {
                        // Four- and five-word forms reach here only if the word after "to" is a
                        // territory (IsATerritoire with both flags true), a third word is present,
                        // and there are at most 5 words. The territory must also accept a
                        // virtualization target.
                        if (!Territoire.GetByName(cutValeur1).CanBeTargetedForVirt())
                        {
                            MSG.PrintText(MSG.GetWord(WordKey.territoire) + " " + MSG.GetWord(WordKey.indispo));
                            return true;
                        }

                        // Tower form. The index must be an integer from 1 to 10, and the original
                        // string, not the parsed integer, is passed on. For example, "virt to
                        // <sector> 3" targets tower 3 of that sector, while 0 or 11 falls to the
                        // incorrect message.
                        if (cmdValues.Length == 4 && cutValeur2_isINT && cutValeurX2 >= 1 && cutValeurX2 <= 10)
                        {
                            UnityEngine.Debug.Log("is a tower");
                            _action.SetVirtCRD_secteurTour(cutValeur1, cutValeur2, false);
                            return true;
                        }
                        else if (cmdValues.Length == 5 && cutValeur2_isINT && cutValeur3_isINT)
                        {
                            UnityEngine.Debug.Log("is raw coordinates");
                            // Raw form. Each value must lie strictly between -1000 and 1000, so
                            // 999 is accepted and 1000 gets the orange coordinate error. The first
                            // number fills the X slot, the second fills the Z slot, and Y is
                            // always 0.
                            if (cutValeurX2 < 1000 && cutValeurX2 > -1000
                                && cutValeurX3 < 1000 && cutValeurX3 > -1000)
                            {
                                _action.SetVirtCRD_secteurXYZ(cutValeur1, cutValeurX2, 0, cutValeurX3);
                                return true;
                            }
                            else
                            {
                                MSG.PrintText(MSG.GetWord(WordKey.erreurCoord) + " " + MSG.GetWord(WordKey.valuesError), OSTarget.Player, MSGcolor.orange);
                                return true;
                            }
                        }

                        // Reached by a four-word form whose tower is not an integer from 1 to 10,
                        // or a five-word form whose values are not both integers.
                        MSG.PrintIncorrect();
                        return true;
                    }
                    #endregion
                }
                else if (Territoire.IsATerritoire(cutValeur0, false, false))
                {
                    // Typing a sector name right after "virt", without "to", is checked with both
                    // IsATerritoire flags false and gets the bad-location popup.
                    PopupManager.DisplayImpossible(TypePopup.BadVirtLocation); //We don't print "incorrect"
                }
                #endregion
                #region Incorrect virt usage
                else
                {
                    MSG.PrintIncorrect();
                }
                #endregion

                // Every virt path that did not return earlier ends here, so the command is
                // consumed.
                return true;
            }
            #region TERRITOIRE --------------------------------------------------
            else if (cutDebut == "sector" || cutDebut == "territoire" || cutDebut == "territoires" || cutDebut == "sectors")
            {
                // Revirtualization and virtualization in progress each block sector display.
                // Scanning does not.
                if (_action.OnCmd_MinMax(cutValeur0, cmdValues.Length))
                {
                    return true;
                }
                else if (PrgTransition.revirtInProgress)
                {
                    MSG.PrintSentence(SentenceKey.impoRevirtInProgress);
                    return true;
                }
                else if (PrgTransition.virtInProgress)
                {
                    MSG.PrintSentence(SentenceKey.impoVirtInProgress);
                    return true;
                }

                switch (cmdValues.Length)
                {
                    case 1:
                        // A bare keyword shows the navigation tab, either directly or by forcing
                        // it before the program opens.
                        if (_action.IsOpen())
                        {
                            _action.SetUpperTabType(_action.graph.upperTabManager.GetTabByType(UpperTabType.NAVIGATION), boutonouauto: false);
                        }
                        else
                        {
                            _action.SetForceTransTab_OnOpening(UpperTabType.NAVIGATION);
                            _action.Execution(false);
                        }
                        return true;

                    case 2:
                        // Naming a sector works only while the navigation tab is selected. On any
                        // other tab this prints the not-opened message, even when the program is
                        // open.
                        if (_action.graph.upperTabManager.GetSelectedTabType() == UpperTabType.NAVIGATION)
                        {
                            if (Territoire.IsATerritoire(cutValeur0, true, true))
                            {
                                // Carthage before discovery gets the same incorrect message as an
                                // unknown name.
                                if (Territoire.GetByName(cutValeur0) == VarG.carthage && !VarG.otherData.carthageDiscovered)
                                {
                                    MSG.PrintIncorrect();
                                    return true;
                                }
                                else if (_action.IsOpen(true))
                                {
                                    // A known sector that has not been created prints "territory
                                    // unavailable" instead of being displayed.
                                    if (Territoire.GetByName(cutValeur0).IsCreated())
                                    {
                                        _action.DisplaySector(Territoire.GetByName(cutValeur0));
                                    }
                                    else
                                    {
                                        MSG.PrintText(MSG.GetWord(WordKey.territoire) + " " + MSG.GetWord(WordKey.indispo));
                                    }
                                }
                                else
                                {
                                    _action.PrintNotOpened();
                                }
                            }
                            else
                            {
                                MSG.PrintIncorrect();
                            }
                        }
                        else
                        {
                            _action.PrintNotOpened();
                        }
                        return true;

                    default:
                        MSG.PrintIncorrect();
                        return true;
                }
            }
            #endregion
            #region SCAN/HSCAN ------------------------------------------------------

            else if (cutDebut == "scan" || cutDebut == "hscan")
            {
                // Scans are blocked in this order: the min/max hook, hscan outside the Avant game
                // mode, a virtual transfer protocol, an activated virtualization procedure,
                // revirtualization, a running front-revirtualization procedure, and any warrior in
                // devirtualization.
                if (_action.OnCmd_MinMax(cutValeur0, cmdValues.Length))
                {
                    return true;
                }
                else if (cutDebut == "hscan" && VarG.gameMode != GameMode.Avant)
                {
                    // Health scans exist only in the Avant game mode. Elsewhere "hscan" shows a
                    // future-feature popup and stops there.
                    PopupManager.DisplayFutureOnlyPopup(TypePopup.FutureFeature);
                    return true;
                }
                else if (VarG.otherData.transferPtcModeVirtual)
                {
                    _action.CompAnomaly(AnomalyString.cancelTransfertProtocol);
                    return true;
                }
                else if (GestionnaireProcedures.virt.IsActivated())
                {
                    GestionnaireProcedures.virt.Msg_en_cours();
                    return true;
                }
                else if (PrgTransition.revirtInProgress)
                {
                    MSG.PrintSentence_OnCurrent(SentenceKey.impoRevirtInProgress);
                    return true;
                }
                else if (_action.frontrevirtProc.BlockIfRunning(true))
                {
                    return true;
                }
                else if (LyokoGuerrierUtils.IsThereInDevirt())
                {
                    MSG.PrintSentence_OnCurrent(SentenceKey.devirtInProcess);
                    return true;
                }

                switch (cmdValues.Length)
                {
                    case 1:
                        if (_action.IsOpen())
                        {
                            // Scan opens the first tab by index, not by tab type as the other
                            // keywords do.
                            _action.SetUpperTabType(_action.graph.upperTabManager.tabs[0], boutonouauto: false);
                        }
                        else
                        {
                            _action.graph.SetForceTransTabOpen(_action.graph.upperTabManager.tabs[0]);
                            _action.Execution(false);
                        }

                        return true;

                    case 2:
                        if (!_action.IsOpen(true))
                        {
                            _action.PrintNotOpened();
                        }
                        else if (cutDebut == "hscan" && cutValeur0 == "stop")
                        {
                            // "hscan stop" goes through every warrior in the scan list that is
                            // health-scanning and turns each back into a normal scan. Warriors
                            // scanned normally are left alone.
                            foreach (CharacterBase cb in VarG.scanliste.Where(nom => LyokoGuerrier.GetByCharacter(nom).IsHealthScan()))
                            {
                                _action.HScanToScan(LyokoGuerrier.GetByCharacter(cb), false);
                            }
                        }
                        else if (IsLgValueOk(cutValeur0))
                        {
                            switch (cutDebut)
                            {
                                case "scan":
                                    // A story lock on a warrior's scan shows the virtError bubble
                                    // and stops the scan.
                                    if (LyokoGuerrier.GetByName(cutValeur0).storyLock_scan)
                                    {
                                        BubbleThoughtManager.Call(BubbleT.virtError);
                                        return true;
                                    }

                                    _action.ScanExecut(LyokoGuerrier.GetByName(cutValeur0));
                                    break;

                                case "hscan":
                                    // The maskingBreachAlert story constant blocks only health
                                    // scans. Normal scans are unaffected.
                                    if (StoryConstantList.GetREF(StoryConstantType.maskingBreachAlert).IsOn())
                                    {
                                        PrgAnomaly.ExecuteComposite(AnomalyString.prgEternalError, OSTarget.Player);
                                        return true;
                                    }

                                    if (LyokoGuerrier.GetByName(cutValeur0).storyLock_hscan)
                                    {
                                        BubbleThoughtManager.Call(BubbleT.virtError);
                                        return true;
                                    }

                                    _action.ScanExecut(LyokoGuerrier.GetByName(cutValeur0), hscan: true);
                                    break;
                            }
                        }
                        else
                        {
                            MSG.PrintIncorrect();
                        }

                        return true;

                    default:
                        MSG.PrintIncorrect();
                        return true;
                }
            }

            #endregion
            #region DEVIRT ----------------------------------------------------------

            else if (cutDebut == "devirt")
            {
                if (_action.OnCmd_MinMax(cutValeur0, cmdValues.Length))
                {
                    return true;
                }
                else if (!CanDevirtCall(_action))
                {
                    return true;
                }

                switch (cmdValues.Length)
                {
                    case 1:
                        if (_action.IsOpen())
                        {
                            _action.SetUpperTabType(_action.graph.upperTabManager.GetTabByType(UpperTabType.DEVIRTUALISATION), boutonouauto: false);
                        }
                        else
                        {
                            _action.SetForceTransTab_OnOpening(UpperTabType.DEVIRTUALISATION);
                            _action.Execution(false);
                        }
                        return true;

                    case 2:
                        if (_action.IsOpen(true))
                        {
                            // "devirt exe" switches to the devirtualization tab before finishing
                            // the devirtualization, so the result shows on that tab.
                            if (cutValeur0 == "exe")
                            {
                                _action.SetUpperTabType(_action.graph.upperTabManager.GetTabByType(UpperTabType.DEVIRTUALISATION), boutonouauto: false);
                                _action.Terminer_devirt(false);
                            }
                            else
                            {
                                // The lookup runs before the name is checked, but lg is used only
                                // after IsLgValueOk and the && short-circuit have passed.
                                LyokoGuerrier lg = LyokoGuerrier.GetByName(cutValeur0);

                                if (IsLgValueOk(cutValeur0) && lg.IsInTeam())
                                {
                                    // A warrior already in the revirtualization list cannot also
                                    // be devirtualized.
                                    if (VarG.revirtliste.Contains(lg.character))
                                    {
                                        PrgAnomaly.ExecuteComposite(AnomalyString.devirtLgUnavailable, Pupitre.GetClosestOs());
                                        return true;
                                    }
                                    else if (lg.character == CharacterBase.heiros && StoryConstantREF.GetByEnum(StoryConstantType.poiRemoteHeirosBlock).IsOn())
                                    {
                                        BubbleThoughtManager.Call(BubbleT.virtError);
                                        return false; //False to remove the command from Terminal history
                                    }
                                    else
                                    {
                                        // A warrior missing its materialization key can be
                                        // devirtualized only while the Player CD player has a
                                        // materialization CD selected. If it is a front warrior,
                                        // the team tutorial is also offered.
                                        if (lg.virtualProtocols.materKeyMissing && !InventoryUtils.IsMaterCd(ProgramsF.GetAByOS<PrgCdPlayer>(OSTarget.Player).graph.selectedType))
                                        {
                                            PrgAnomaly.ExecuteComposite(AnomalyString.protocolInterdit_clekater, Pupitre.GetClosestOs());
                                            if (lg.IsFront())
                                            {
                                                ReadmeOverlay.TryShowTuto(ReadmeCat.Team);
                                            }
                                        }
                                        else if (lg.dnaProtocols.state != DnaModes.Enabled && lg.IsFront())
                                        {
                                            PrgAnomaly.ExecuteComposite(VarG.twoPointsIndispo + lg.nomTraduit + " " + MSG.GetSentence(SentenceKey.dnaIssueRevirtFrontNeeded));
                                        }
                                        else if (!VarG.devirtliste.Contains(lg.character))
                                        {
                                            lg.SetInDevirt(false);
                                        }
                                    }
                                }
                                else
                                {
                                    MSG.PrintIncorrect();
                                }
                            }
                        }
                        else
                        {
                            _action.PrintNotOpened();
                        }

                        return true;

                    default:
                        MSG.PrintIncorrect();
                        return true;
                }
            }

            #endregion
            #region FRONTREVIRT -----------------------------------------------------

            else if (cutDebut == "frontrevirt" || cutDebut == "revirtfront")
            {
                if (_action.OnCmd_MinMax(cutValeur0, cmdValues.Length))
                {
                    return true;
                }
                else if (GestionnaireProcedures.virt.IsActivated())
                {
                    GestionnaireProcedures.virt.Msg_en_cours();
                    return true;
                }
                else if (VarG.scanliste.Count > 0 || PrgTransition.scanInProgress)
                {
                    MSG.PrintSentence(SentenceKey.impoScanInProgress);
                    return true;
                }
                else if (PrgTransition.revirtInProgress && (cmdValues.Length != 2 || cutValeur0 != "stop"))
                {
                    MSG.PrintSentence(SentenceKey.impoRevirtInProgress);
                    return true;
                }

                switch (cmdValues.Length)
                {
                    case 1:
                        if (_action.IsOpen())
                        {
                            // When the program is open, a bare keyword switches to the
                            // front-revirtualization tab and starts the procedure. When it is
                            // closed, the program opens on that tab without calling StartRevirt
                            // here.
                            _action.SetUpperTabType(_action.graph.upperTabManager.GetTabByType(UpperTabType.FRONTREVIRT));
                            _action.StartRevirt();
                        }
                        else
                        {
                            _action.SetForceTransTab_OnOpening(UpperTabType.FRONTREVIRT);
                            _action.Execution(false);
                        }

                        return true;

                    case 2:
                        // Two-word forms need the procedure started and the program open, checked
                        // in that order.
                        if (!_action.frontrevirtProc.IsRunning())
                        {
                            _action.frontrevirtProc.MsgNotStarted();
                            return true;
                        }
                        else if (!_action.IsOpen())
                        {
                            _action.PrintNotOpened();
                            return true;
                        }

                        switch (cutValeur0)
                        {
                            case "exe":
                                // Execution needs at least one warrior added to the
                                // revirtualization list. Otherwise "no warrior selected" is
                                // printed on the current OS.
                                if (VarG.revirtliste.Count > 0)
                                {
                                    _action.SetUpperTabType(_action.graph.upperTabManager.GetTabByType(UpperTabType.FRONTREVIRT), boutonouauto: false);
                                    _action.ReVirtualiser();
                                }
                                else
                                {
                                    MSG.PrintWord(WordKey.noLwSelected, Pupitre.GetCurrentlyUsedOS());
                                }
                                break;

                            case "stop":
                                _action.CancelRevirt();
                                break;

                            default:
                                // The tab switches before the name is checked, so even an
                                // incorrect name leaves the front-revirtualization tab showing.
                                _action.SetUpperTabType(_action.graph.upperTabManager.GetTabByType(UpperTabType.FRONTREVIRT), boutonouauto: false);

                                LyokoGuerrier lg = LyokoGuerrier.GetByName(cutValeur0);
                                if (IsLgValueOk(cutValeur0) && lg.IsInTeam())
                                {
                                    if (lg.IsFront())
                                    {
                                        // Only front warriors can be added, and not while they are
                                        // being devirtualized.
                                        if (VarG.devirtliste.Contains(lg.character))
                                        {
                                            PrgAnomaly.ExecuteComposite(AnomalyString.lgIsInActiveDevirt_prgRevirtFront, Pupitre.GetClosestOs());
                                            return true;
                                        }
                                        else if (lg.frontiereProfil.IsReadyToSave())
                                        {
                                            if (VarG.revirtliste.Contains(lg.character))
                                            {
                                                return true;
                                            }

                                            // Adding a warrior plays a sound, loads it onto the
                                            // front-revirtualization scan card, marks the card as
                                            // already scanned, and refreshes the warrior camera
                                            // cells. The card lookup goes through the warrior's
                                            // character name.
                                            VarG.revirtliste.Add(lg.character);
                                            _action.PlayOneShot(Singleton<BanqueSonore>.Instance.data.frontRevirtAddLw);

                                            PrgScanCard.GetSpecific(CarteScannType.FrontRevirt).ChargeVirt(LyokoGuerrier.GetByName(lg.character.ToString()));
                                            PrgScanCard.GetSpecific(CarteScannType.FrontRevirt).AffAlreadyScanned();
                                            ProgramsF.GetA_SC<PrgTransition>().graph.virtFond.UpdateCamCases_LG();
                                        }
                                        else
                                        {
                                            PrgAnomaly.ExecuteComposite(AnomalyString.partialBackup, OSTarget.Player);
                                        }
                                    }
                                    else
                                    {
                                        // Warriors that pass the name check but are not front
                                        // warriors are refused with the invitation anomaly.
                                        PrgAnomaly.ExecuteComposite(AnomalyString.frontrevirtRefusedInvit, Pupitre.GetClosestOs());
                                    }
                                }
                                else
                                {
                                    MSG.PrintIncorrect();
                                }
                                break;
                        }

                        return true;

                    default:
                        MSG.PrintIncorrect();
                        return true;
                }
            }

            #endregion
            #region ADN ---------------------------------------------------

            else if ((cutDebut == "adn" || cutDebut == "dna"))
            {
                #region Check cmdInProgress

                // DNA analysis is blocked while revirtualization, virtualization or scanning is in
                // progress, checked in that order.
                if (PrgTransition.revirtInProgress)
                {
                    MSG.PrintSentence(SentenceKey.impoRevirtInProgress);
                    return true;
                }
                else if (PrgTransition.virtInProgress)
                {
                    MSG.PrintSentence(SentenceKey.impoVirtInProgress);
                    return true;
                }
                else if (PrgTransition.scanInProgress)
                {
                    MSG.PrintSentence(SentenceKey.impoScanInProgress);
                    return true;
                }

                #endregion

                if (cmdValues.Length == 2)
                {
                    LyokoGuerrier lg = LyokoGuerrier.GetByName(cutValeur0);

                    if (IsLgValueOk(cutValeur0))
                    {
                        // Analysis needs the warrior virtualized, in the team, and not under
                        // Adopted control. Any other known warrior prints "cannot be analyzed"
                        // with its translated name, first letter capitalized.
                        if (lg.IsVirt() && lg.IsInTeam() && lg.controle != XanaControlStatus.Adopted)
                        {
                            lg.dnaProtocols.DoAnalyze();
                        }
                        else
                        {
                            _action.PrintText(MSG.GetWord(WordKey.cannotBeAnalyzed).Replace("[X]", LyokoGuerrier.GetByName(cutValeur0).nomTraduit.UppercaseFirst()));
                        }
                    }
                    else
                    {
                        MSG.PrintIncorrect();
                    }

                    return true;
                }

                // Any word count other than 2, including a bare keyword, is incorrect.
                MSG.PrintIncorrect();
                return true;
            }

            #endregion
            #region Memory ---------------------------------------------------

            else if (cutDebut == "memory" || cutDebut == "memoire")
            {
                #region Check cmdInProgress

                // Memory analysis uses the same three in-progress blocks as DNA analysis, in the
                // same order.
                if (PrgTransition.revirtInProgress)
                {
                    MSG.PrintSentence(SentenceKey.impoRevirtInProgress);
                    return true;
                }
                else if (PrgTransition.virtInProgress)
                {
                    MSG.PrintSentence(SentenceKey.impoVirtInProgress);
                    return true;
                }
                else if (PrgTransition.scanInProgress)
                {
                    MSG.PrintSentence(SentenceKey.impoScanInProgress);
                    return true;
                }

                #endregion

                if (cmdValues.Length == 2)
                {
                    if (IsLgValueOk(cutValeur0))
                    {
                        // Opens the Player's brain analyzer for the warrior. The warrior's virtual
                        // or team state is not checked here.
                        ProgramsF.GetAByOS<PrgVBrainAnalyzer>(OSTarget.Player).ExecuteFor(LyokoGuerrier.GetByName(cutValeur0), true);
                    }
                    else
                    {
                        MSG.PrintIncorrect();
                    }

                    return true;
                }

                MSG.PrintIncorrect();
                return true;
            }

            #endregion

            // Reached only by keywords that passed the filter but match no branch, such as transf,
            // transfert and transfer, when no earlier check consumed them.
            return false;
        }

        /// <summary>
        /// Checks whether devirtualization may start. In order, it is blocked by an activated
        /// virtualization procedure, a virtual transfer protocol, revirtualization in progress or a
        /// scan in progress. Each blocked case prints its own message and returns false, and only
        /// when none applies does it return true. It takes the ProgramsF base type and uses it only
        /// for CompAnomaly.
        /// </summary>
        public static bool CanDevirtCall(ProgramsF _action)
        {
            if (GestionnaireProcedures.virt.IsActivated())
            {
                GestionnaireProcedures.virt.Msg_en_cours();
                return false;
            }
            else if (VarG.otherData.transferPtcModeVirtual)
            {
                _action.CompAnomaly(AnomalyString.cancelTransfertProtocol);
                return false;
            }
            else if (PrgTransition.revirtInProgress)
            {
                MSG.PrintSentence(SentenceKey.impoRevirtInProgress);
                return false;
            }
            else if (PrgTransition.scanInProgress)
            {
                MSG.PrintSentence(SentenceKey.impoScanInProgress);
                return false;
            }

            return true;
        }

        /// <summary>
        /// A name is accepted only if it names a warrior and that warrior is known or bypass-known.
        /// Because of the &amp;&amp; short-circuit, GetByName runs only after IsLyokoGuerrier has
        /// matched.
        /// </summary>
        public static bool IsLgValueOk(string s)
        {
            return s.IsLyokoGuerrier() && (LyokoGuerrier.GetByName(s).isKnownFromSC || LyokoGuerrier.GetByName(s).isBypassKnownFromSC);
        }
    }
}
