/*
 * Parses the "transmit" / "transm" command into calls on the PrgEnergyTransm instance from
 * ProgramsF.GetA_SC. CheckCMD returns false in three cases, leaving the input to other handlers:
 * the command word does not match, ProgramsF.IsUsingScOrBranchedLp() is false, or the program is
 * not installed. Past those checks every path returns true, and forms it does not know print the
 * incorrect-command message. Dispatch is by token count: one token toggles the window, two pick a
 * target type or run, three choose a mode or a tower by source program, and four name a territory
 * and tower number. Two local functions share the scan-program cases.
 */
using IFSCL;
using IFSCL.Database;
using IFSCL.Programs;
using IFSCL.RealWorld;
using IFSCL.UI;
using IFSCL.VirtualWorld;
using System;
using UnityEngine;

namespace IFSCL {
    public class PrgEnergyTransmCMD {
        public static bool CheckCMD(CmdContext c) {
            // Fetched once and captured by both local functions below, so every branch acts on the
            // same program instance.
            var _action = ProgramsF.GetA_SC<PrgEnergyTransm>();

            // Selects the tower a scan program has currently found. It returns true in every case
            // so callers can return its result directly. A program that is not installed prints
            // the incorrect-command message, and a closed one prints that the program is disabled.
            // An open one with no scanned tower raises an anomaly whose [PROGRAM] placeholder is
            // replaced with the window title.
            bool TargetGenericTowerScan(Generic_PrgTowerscan prg, string windowTitleName) {
                if (!prg.installed) {
                    MSG.PrintIncorrect();
                    return true;
                }
                if (prg.IsOpen(false)) {
                    if (prg.GetScannedTower(true) != null) {
                        _action.SelectSoloOrCombineTower(prg.GetScannedTower(false));
                    }
                    else {
                        PrgAnomaly.ExecuteComposite(MSG.GetSentence("indispoTourX").Replace("[PROGRAM]", MSG.GetWindowTitleName(windowTitleName)));
                    }
                }
                else {
                    MSG.PrintText(VarG.twoPointsIndispo + MSG.GetWindowTitleName(windowTitleName) + " " + MSG.GetWord("disabled"));
                }
                return true;
            }

            // Same checks as TargetGenericTowerScan, but it shuts the scanned tower down instead.
            // It also refuses while the scan program's isResearching flag is set, reporting the
            // same anomaly as for a missing tower.
            bool TargetShutdownGenericTowerScan(Generic_PrgTowerscan prg, string windowTitleName) {
                if (!prg.installed) {
                    MSG.PrintIncorrect();
                    return true;
                }
                if (prg.IsOpen(false)) {
                    if (prg.GetScannedTower(true) != null && !prg.isResearching) {
                        _action.ShutdownTower(prg.GetScannedTower(false));
                    }
                    else {
                        PrgAnomaly.ExecuteComposite(MSG.GetSentence("indispoTourX").Replace("[PROGRAM]", MSG.GetWindowTitleName(windowTitleName)));
                    }
                }
                else {
                    MSG.PrintText(VarG.twoPointsIndispo + MSG.GetWindowTitleName(windowTitleName) + " " + MSG.GetWord("disabled"));
                }
                return true;
            }

            if (ProgramsF.IsUsingScOrBranchedLp() && (c.cutDebut == "transmit" || c.cutDebut == "transm")) {

                if (!_action.installed) return false;
                // Once the endProlog story constant is on, the command is consumed with a thought
                // bubble and nothing else runs.
                if (StoryConstantList.GetREF(StoryConstantType.endProlog).IsOn()) {
                    BubbleThoughtManager.Call(BubbleT.cmdDesactivated);
                    return true;
                }

                // OnCmd_MinMax gets the first argument and the token count; when it reports
                // handling them, parsing stops here, before the open-window check below.
                if (_action.OnCmd_MinMax(c.cutValeur0, c.cmdValues.Length)) return true;

                // Tokens include the command word, so Length 1 is a bare "transmit", which toggles
                // the window.
                if (c.cmdValues.Length == 1) { _action.ExecuteOrClose(); return true; }
                // Every form with arguments past this point needs the window open; only what
                // OnCmd_MinMax took above bypasses that.
                if (!_action.IsOpen(true)) { _action.PrintNotOpened(); return true; }



                if (c.cmdValues.Length == 2) {
                    // A numeric single argument is rejected with a popup rather than the text
                    // message used elsewhere.
                    if (c.cutValeur0_isINT) {
                        PopupManager.DisplayImpossible(TypePopup.popupincorrect);
                        return true;
                    }
                    switch (c.cutValeur0) {
                        case "skid":
                        // Refused only when both conditions hold: the vehicle compiler window is
                        // closed and the skid status is 0. An open compiler lets the target be set
                        // even with status 0.
                        if (!ProgramsF.GetA_SC<PrgVehicleCompiler>().IsOpen(false) && VarG.skidbladnir.GetStatus() == 0) { _action.CompAnomalySentence("skidNotReady"); return true; }
                            _action.SetEnergyTargetType(EnergyTargetType.skidbladnir);
                            return true;
                        case "lyoko":
                        // These four words all map to the tower target type.
                        case "tour":
                        case "tower":
                        case "replika":
                            _action.SetEnergyTargetType(EnergyTargetType.tower);
                            return true;
                        case "reset":
                        case "exe":
                            // While PrgCorruptedCode is anticipating an attack, reset and exe
                            // print a grey notice and transmit nothing; the command is still
                            // consumed.
                            if (ProgramsF.GetA_SC<PrgCorruptedCode>().IsAnticipatingAttack()) {
                                MSG.PrintSentence_OnCurrent("cannotTransmWhileAnticipating", MSGcolor.grey);
                            }
                            else {
                                _action.OnCmd_Exe();
                            }
                            return true;
                        default:
                            MSG.PrintIncorrect();
                            return true;
                    }
                }



                if (c.cmdValues.Length == 3) {
                    // A territory name as the first of three tokens, e.g. "transmit <territory>
                    // 1", is rejected with a popup. Naming a tower takes the four-token form with
                    // "to" or "shutdown" handled further down.
                    if (Territoire.IsATerritoire(c.cutValeur0, false, false)) {
                        PopupManager.DisplayImpossible(TypePopup.popupincorrect);
                        return true;
                    }

                    // Solo mode also resets the target type to tower, while combine changes only
                    // the mode. Any other value after "mode" falls through to the incorrect
                    // message at the end.
                    if (c.cutValeur0 == "mode") {
                        if (c.cutValeur1 == "combine") {
                            _action.SetEnergyTransmitMode(EnergyTransmitMode.combine);
                            return true;
                        }
                        if (c.cutValeur1 == "solo") {
                            _action.SetEnergyTargetType(EnergyTargetType.tower);
                            _action.SetEnergyTransmitMode(EnergyTransmitMode.solo);
                            return true;
                        }
                    }

                    // Each "to" source selects that source's tower through
                    // SelectSoloOrCombineTower; an unknown source falls through to the incorrect
                    // message at the end.
                    if (c.cutValeur0 == "to") {
                        if (c.cutValeur1 == "tskid") {
                            // Status 0 rejects the source outright. Otherwise the tower is taken
                            // only when the skid is docked at the writing table, looked up in
                            // Tour.liste by the guide's UnivIDAccessibleTower.
                            if (VarG.skidbladnir.GetStatus() == 0) {
                                MSG.PrintIncorrect();
                                return true;
                            }
                            if (VarG.skidbladnir.IsDocked() && VarG.skidbladnir.dockedType == SeaVehicleDockType.writingtable) {
                                ProgramsF.GetA_SC<PrgSkidControl>().DoLightSyncFeedback();
                                _action.SelectSoloOrCombineTower(Tour.liste[VarG.skidbladnir.GetGuide().UnivIDAccessibleTower]);
                            }
                            else {
                                MSG.PrintText(VarG.twoPointsIndispo + MSG.GetSentence("skidHasNoPreviousDockedTower"));
                            }
                            return true;
                        }
                        if (c.cutValeur1 == "tsuperscan") {
                            // Light sync feedback plays before the helper runs, so it fires even
                            // when the helper then reports the scan program as not installed or
                            // closed.
                            ProgramsF.GetA_SC<PrgSuperscan>().DoLightSyncFeedback();
                            return TargetGenericTowerScan(ProgramsF.GetA_SC<PrgSuperscan>(), "superscan");
                        }
                        if (c.cutValeur1 == "tmonoscan") {
                            ProgramsF.GetA_SC<PrgMonoscan>().DoLightSyncFeedback();
                            return TargetGenericTowerScan(ProgramsF.GetA_SC<PrgMonoscan>(), "monoscan");
                        }
                        if (c.cutValeur1 == "tultrascan") {
                            ProgramsF.GetA_SC<PrgUltrascan>().DoLightSyncFeedback();
                            return TargetGenericTowerScan(ProgramsF.GetA_SC<PrgUltrascan>(), "ultrascan");
                        }
                        if (c.cutValeur1 == "tmap") {
                            // The virtual map source works only on the codeLyoko OS and needs a
                            // tower from Tour.GetVmapTower; otherwise a grey message is printed on
                            // the program's osTarget.
                            if (Pupitre.GetCurrentlyUsedOS() == OSTarget.codeLyoko) {
                                if (Tour.GetVmapTower() != null) {
                                    ProgramsF.GetA_SC<PrgVirtualMap>().DoLightSyncFeedback();
                                    _action.SelectSoloOrCombineTower(Tour.GetVmapTower());
                                }
                                else {
                                    MSG.PrintWord("noTowerSelected", _action.osTarget, MSGcolor.grey);
                                }
                            }
                            else {
                                MSG.PrintSentence("notAvailableViaRemote", _action.osTarget, MSGcolor.grey);
                            }
                            return true;
                        }
                    }
                    // Mirrors the "to" sources but calls ShutdownTower and also accepts "all"; an
                    // unknown source is reported as incorrect right here.
                    if (c.cutValeur0 == "shutdown") {
                        if (c.cutValeur1 == "tskid") {
                            if (VarG.skidbladnir.GetStatus() == 0) {
                                MSG.PrintIncorrect();
                                return true;
                            }
                            if (VarG.skidbladnir.IsDocked() && VarG.skidbladnir.dockedType == SeaVehicleDockType.writingtable) {
                                ProgramsF.GetA_SC<PrgSkidControl>().DoLightSyncFeedback();
                                _action.ShutdownTower(Tour.liste[VarG.skidbladnir.GetGuide().UnivIDAccessibleTower]);
                            }
                            else {
                                MSG.PrintText(VarG.twoPointsIndispo + MSG.GetSentence("skidHasNoPreviousDockedTower"));
                            }
                            return true;
                        }
                        if (c.cutValeur1 == "tsuperscan") {
                            ProgramsF.GetA_SC<PrgSuperscan>().DoLightSyncFeedback();
                            return TargetShutdownGenericTowerScan(ProgramsF.GetA_SC<PrgSuperscan>(), "superscan");
                        }
                        if (c.cutValeur1 == "tmonoscan") {
                            ProgramsF.GetA_SC<PrgMonoscan>().DoLightSyncFeedback();
                            return TargetShutdownGenericTowerScan(ProgramsF.GetA_SC<PrgMonoscan>(), "monoscan");
                        }
                        if (c.cutValeur1 == "tultrascan") {
                            ProgramsF.GetA_SC<PrgUltrascan>().DoLightSyncFeedback();
                            return TargetShutdownGenericTowerScan(ProgramsF.GetA_SC<PrgUltrascan>(), "ultrascan");
                        }
                        if (c.cutValeur1 == "tmap") {
                            if (Pupitre.GetCurrentlyUsedOS() == OSTarget.codeLyoko) {
                                if (Tour.GetVmapTower() != null) {
                                    _action.ShutdownTower(Tour.GetVmapTower());
                                    ProgramsF.GetA_SC<PrgVirtualMap>().DoLightSyncFeedback();
                                }
                                else {
                                    MSG.PrintWord("noTowerSelected", _action.osTarget, MSGcolor.grey);
                                }
                            }
                            else {
                                MSG.PrintSentence("notAvailableViaRemote", _action.osTarget, MSGcolor.grey);
                            }
                            return true;
                        }
                        // ShutdownAll takes no tower argument and depends on no scan program.
                        if (c.cutValeur1 == "all") {
                            _action.ShutdownAll();
                            return true;
                        }
                        MSG.PrintIncorrect();
                        return true;
                    }
                }

                // Four tokens name a tower by territory and number, e.g. "transmit to <territory>
                // 2", and cutValeur3 must be empty. "replika" uses VarG.replikaParam; other names
                // go through Territoire.GetByName once IsATerritoire accepts them.
                if (c.cmdValues.Length == 4 && c.cutValeur3 == "") {
                    Territoire t0 = null;
                    if (c.cutValeur1 == "replika") t0 = VarG.replikaParam;
                    else if (Territoire.IsATerritoire(c.cutValeur1, true, true)) t0 = Territoire.GetByName(c.cutValeur1);

                    if (t0 != null && c.cutValeur2_isINT) {
                        // Tower numbers are 1-based, so 2 selects towerList[1]. With 10 towers, 11
                        // or 0 is rejected by the range tests before the list is indexed, because
                        // || stops at the first true test. An unavailable tower or an uncreated
                        // territory is also rejected.
                        if (c.cutValeurX2 > t0.towerList.Count || c.cutValeurX2 <= 0 || !t0.towerList[c.cutValeurX2 - 1].IsAvailable() || !t0.IsCreated()) {
                            MSG.PrintIncorrect();
                            return true;
                        }
                        // A valid tower with a first argument other than "shutdown" or "to" falls
                        // through to the incorrect message.
                        if (c.cutValeur0 == "shutdown") {
                            _action.ShutdownTower(t0.towerList[c.cutValeurX2 - 1]);
                            return true;
                        }
                        else if (c.cutValeur0 == "to") {
                            _action.SelectSoloOrCombineTower(t0.towerList[c.cutValeurX2 - 1]);
                            return true;
                        }
                    }
                }

                // Unknown territories, non-numeric tower numbers and every other unmatched form
                // end here as incorrect, so no later handler sees a transmit command.
                MSG.PrintIncorrect();
                return true;
            }
            return false;
        }
    }
}
