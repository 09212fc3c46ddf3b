/*
 * Runs a countdown window that, when it reaches zero or the "now" command forces it, passes the
 * current colour to FenlerenCore.instance.Call and stops its timer. The stored fenlerenMode story
 * constant picks the rules checked on every fast tick. In blue mode the window turns red while the
 * mega-computer-control flag is on. In green mode a chain of world checks turns it red and logs an
 * anomaly sentence for the first check that fails. The countdown only advances while CanRunIfBlue
 * or CanRunIfGreen holds; otherwise isRttpFreezed is set and the loop sound is muted. Commands,
 * ExecutionBlue/ExecutionOrange and GestionRetour set the seconds and launch T_Fenleren.
 */
using IFSCL.RealWorld;
using IFSCL.Save;
using IFSCL.UI;
using UnityEngine;


namespace IFSCL.Programs {
    using DG.Tweening;
    using IFSCL.Database;
    using IFSCL.VirtualWorld;

    /// <summary>
    /// Time-return countdown window. Its colour comes from the stored fenlerenMode and from threat
    /// checks made every fast tick. The countdown runs only while the conditions for the current
    /// mode hold.
    /// </summary>
    public class PrgFenleren : ProgramsF<FFenlerenPrefab> {

        /// <summary>
        /// Runs once after assemblies load, before any scene is loaded. Each delegate looks up the
        /// instance through GetA_SC only when it is called, so the bridge can be wired before the
        /// window exists.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
        static void RegisterProgramsBridge() {
            ProgramsBridge.fenlerenIsOpenSC = () =>     GetA_SC<PrgFenleren>(false).IsOpen(false);
            ProgramsBridge.fenlerenIsRunning = IsRunning;
            ProgramsBridge.fenlerenCanAttack = () =>    GetA_SC<PrgFenleren>(false).CanAttack();
        }

        /// <summary>
        /// Gates the countdown: UpdateTimersFast advances the digits only when TryDecrement returns
        /// true. It is launched when opening finishes and in GestionRetour, and stopped on open
        /// call, close and completion.
        /// </summary>
        public readonly MainTimer T_Fenleren = new MainTimer("FENLEREN");
        /// <summary>
        /// Last colour applied to the graph. SetToColor compares against it to detect a change, and
        /// it is the value handed to InitDate and to FenlerenCore on completion.
        /// </summary>
        public RvColorType currentColor = RvColorType.green;
        /// <summary>
        /// Latches the under-10-seconds fade and animation so they fire once per opening;
        /// OnOpenStarted clears it.
        /// </summary>
        bool isGettingWhite = false;

        /// <summary>
        /// Inclusive bounds used by HasMinimumSec, e.g. 5 and 99 pass, 4.9 and 100 do not.
        /// </summary>
        public const int fenlerenMinSec = 5;
        public const int fenlerenMaxSec = 99;

        /// <summary>
        /// Starts with the loop muted at half volume and forces green even if currentColor already
        /// is green. It also marks FenlerenCore as not needed and turns off its reuse timer.
        /// </summary>
        public override void OnGraphCreated() {
            energyProfile = new EnergieNeeder(DepensesEnergetiques.fenleren, 0, MSG.GetWindowTitleName(ProgramConfigName.fenleren));
            graph.fenlerenBoucle.mute = true;
            graph.fenlerenBoucle.volume = .5f;
            SetToColor(RvColorType.green, true, true);
            FenlerenCore.instance.isNeeded = false;
            FenlerenCore.instance.time_TillReuse.DESACTIVER();
        }

        /// <summary>
        /// Skipped while a shutdown animation is flagged as playing, so no second anomaly sentence
        /// or glitch animation is started over it.
        /// </summary>
        public static void DoGlitchShutdownScreen() {
            if (!RTCamScManager.Instance.playShutdownAnim) {
                PrgAnomaly.ExecuteSentence("stopFenlerenError", true, OSTarget.real);
                RTCamScManager.Instance.AnimCamGlitchShutdown();
            }
        }

        public static void DoGlitchFenlerenScreen() {
            if (!RTCamScManager.Instance.playShutdownAnim) {
                RTCamScManager.Instance.AnimCamGlitchFenleren();
            }
        }

        /// <summary>
        /// Clears the mega-computer-control flag before the mode is set, so the blue branch of
        /// UpdateTimersFast keeps the colour blue instead of switching to red. GestionRetour then
        /// restarts the count at 60 seconds.
        /// </summary>
        public void ExecutionBlue() {
            StoryConstantREF.GetByEnum(StoryConstantType.fenlerenMode_activatedByMegaComputerControl, null).Set(false, true);
            Execution();
            SetMode(RvColorType.blue);
            SetToColor(RvColorType.blue, true, false);
            GestionnaireProcedures.fenleren.Initialiser(osTarget);
            GestionRetour(false, 60f);
        }

        /// <summary>
        /// Same restart as ExecutionBlue but in orange mode, which matches neither CanRunIfBlue nor
        /// CanRunIfGreen.
        /// </summary>
        public void ExecutionOrange() {
            SetMode(RvColorType.orange);
            SetToColor(RvColorType.orange, true, false);
            Execution();
            GestionnaireProcedures.fenleren.Initialiser(osTarget);
            GestionRetour(false, 60f);
        }

        /// <summary>
        /// Returns true when the command was handled, including refused and error cases. It handles
        /// only "fenleren"/"rttp" with at most one argument, and only on the real OS.
        /// </summary>
        public static bool CheckCMD(CmdContext c) {
            string[] cmdValues = c.cmdValues;
            string cutDebut =  c.cutDebut;
            string cutValeur0 = c.cutValeur0;
            bool cutValeur0_isINT = c.cutValeur0_isINT;


            // Returning false leaves the command unhandled when the console in use is not the real
            // OS.
            if (Pupitre.GetCurrentlyUsedOS() != OSTarget.real) return false;

            if (cutDebut == "fenleren" || cutDebut == "rttp") {
                // Length 1 is the bare command and length 2 is the command plus one argument.
                if (cmdValues.Length <= 2) {

                    // In game mode with the fakingError constant on, a thought bubble is shown and
                    // the command counts as handled without doing anything else.
                    if (VarG.gameMode == GameMode.game && StoryConstantList.GetREF(StoryConstantType.fakingError, null).IsOn()) {
                        BubbleThoughtManager.Call(BubbleT.poorLocal, "", "", "", "", false);
                        return true;
                    }

                    var _prg = GetA_SC<PrgFenleren>(false);

                    // OnCmd_MinMax gets the first chance at the argument; if it reports the
                    // command as handled, nothing below runs.
                    if (_prg.OnCmd_MinMax(cutValeur0, cmdValues.Length)) {
                        return true;
                    }

                    // A bare command toggles between two states. If the console is not in fenleren
                    // mode, it preps 60 seconds and configures the console. If it already is, it
                    // closes the console and stops the procedure.
                    if (cmdValues.Length == 1) {

                        if (GetAByOS<PrgConsoleCode>(_prg.osTarget,false).configConsole != ConfigConsoleType.fenleren) {

                            // Setup only starts when the console is unloaded. An already open
                            // fenleren window only prints a warning, and a console loaded in
                            // another configuration gets Msg_deja_init.
                            if (GetAByOS<PrgConsoleCode>(_prg.osTarget, false).etat == OpenCloseStatus.unloaded) {
                                if (_prg.IsOpen(false)) {
                                    MSG.PrintText(VarG.twoPointsIndispo + MSG.GetSentence("fenlerenRunningWarning"), _prg.osTarget, MSGcolor.red);
                                } else {
                                    // Sets 60 seconds on the graph before the console is
                                    // configured for fenleren.
                                    _prg.graph.secondes = 60f;
                                    GetAByOS<PrgConsoleCode>(_prg.osTarget, false).Configurer(ConfigConsoleType.fenleren);
                                }
                            } else
                                GestionnaireProcedures.fenleren.Msg_deja_init();
                        } else {
                            // Second bare command: the console is closed first, then the procedure
                            // is stopped.
                            GetAByOS<PrgConsoleCode>(_prg.osTarget, false).CloseWin(false);
                            GestionnaireProcedures.fenleren.Stopper(true);
                        }

                        return true;

                    } else if (cmdValues.Length == 2) {

                        if (cutValeur0_isINT) {
                            PopupManager.DisplayImpossible(TypePopup.spam);
                        } else {

                            if (cutValeur0 == "now") {
                                // "now" completes the countdown at once, but only if the window is
                                // open, the count is not frozen and the timer is running. A closed
                                // window gets Msg_pas_init instead.
                                if (GetAByOS<PrgFenleren>(Pupitre.GetCurrentlyUsedOS(), false).IsOpen(true)) {
                                    if (!VarG.otherData.isRttpFreezed && IsRunning())
                                        GetAByOS<PrgFenleren>(Pupitre.GetCurrentlyUsedOS(), false).OnSecondsComplete_OrNowCmd();
                                } else {
                                    GestionnaireProcedures.fenleren.Msg_pas_init();
                                }
                                return true;

                            } else if (cutValeur0 == "exe") {
                                GetAByOS<PrgConsoleCode>(Pupitre.GetCurrentlyUsedOS(), false).OnCmd_Exe();
                            } else {
                                MSG.PrintIncorrect();
                            }

                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Refuses when white is on, or when an open, unfrozen countdown is under 10 seconds (e.g.
        /// 9.5 s left gives rttpTooClose). It also refuses when the real-OS XanaEarthLink window is
        /// open and noAttack is true. withMSG only controls whether the reason is printed.
        /// </summary>
        public bool CanAttack(bool withMSG = false, bool noAttack = true) {
            if (FenlerenCore.IsWhiteOn() || (graph.secondes < 10f && IsOpen(false) && !VarG.otherData.isRttpFreezed)) {
                if (withMSG)
                    PrintText(VarG.twoPointsIndispo + MSG.GetSentence("rttpTooClose"), MSGcolor.red);
                return false;
            }

            if (GetAByOS<PrgXanaEarthLink>(OSTarget.real,false).IsOpen(false) && noAttack) {
                if (withMSG)
                    PrintText(VarG.twoPointsIndispo + MSG.GetSentence("lastAttackNotResolved"), MSGcolor.red);
                return false;
            }
            return true;
        }

        public override void OnCloseFinished() {
            T_Fenleren.Stop();
        }

        /// <summary>
        /// Resets the loop to muted at half volume, because earlier fades may have left its volume
        /// at 1 or 0.
        /// </summary>
        public override void OnOpenCall() {
            T_Fenleren.Stop();
            graph.fenlerenBoucle.volume = .5f;
            graph.fenlerenBoucle.mute = true;
        }

        /// <summary>
        /// Restarts the first white animation from its beginning and re-arms the under-10-seconds
        /// latch.
        /// </summary>
        public override void OnOpenStarted(bool direct) {
            graph.InitDate(currentColor);
            isGettingWhite = false;
            graph.MainAnm.Play("FenlerenGoesWhite_01", -1, 0f);
        }

        public static bool IsRunning() {
            // Checks allPrgLoaded and null before reading the timer, so bridge callers can ask
            // before the programs exist.
            return ProgramsBridge.allPrgLoaded && GetA_SC<PrgFenleren>(false) != null && GetA_SC<PrgFenleren>(false).T_Fenleren.IsRunning();
        }

        public override void OnOpenFinished(bool direct) {
            T_Fenleren.Launch();

            // The loop is unmuted only if the cooldown works, no Lyoko tower is active, no sector
            // is changing and the window is visible.
            if (SupercTemperature.instance.GetWorkingCooldown() &&
                !Tour.IsThereActiveAnywhere(Camp.lyoko) &&
                !VarG.scLyoko.IsThereSectorChangingStatus() &&
                IsVisible())
                graph.fenlerenBoucle.mute = false;
        }


        /// <summary>
        /// Stores the colour as an int; UpdateTimersFast compares the runtime value against (int)
        /// casts of the same enum.
        /// </summary>
        public static void SetMode(RvColorType _colorType) {
            StoryConstantREF.GetByEnum(StoryConstantType.fenlerenMode, null).Set((int)_colorType, true);
        }


        public override void UpdateTimersFast() {
            // Blue may run only while the mega-computer-control flag is off.
            bool CanRunIfBlue() {
                return StoryConstantREF.GetByEnum(StoryConstantType.fenlerenMode, null).GetRuntimeValue() == (int)RvColorType.blue
                        && !StoryConstantREF.GetByEnum(StoryConstantType.fenlerenMode_activatedByMegaComputerControl, null).IsOn();
            }

            // Green may run only when every condition that the colour chain below treats as red is
            // clear, so a red green-mode window never counts down.
            bool CanRunIfGreen() {
                return StoryConstantREF.GetByEnum(StoryConstantType.fenlerenMode, null).GetRuntimeValue() == (int)RvColorType.green
                        && !LyokoGuideUtilities.IsThereEnemies_InCarthagePos(CarthagePos.core)
                        && (!LyokoGuideUtilities.IsThereXanaWarriorInTower(LyokoOrder.seaSpider))
                        && !LyokoGuideUtilities.IsThereEnemies_InGarageWithSkid()
                        && VarG.wanabeTransfListe.Count == 0
                        && VarG.transfertliste.Count == 0
                        && VarG.scanliste.Count == 0
                        && VarG.devirtliste.Count == 0
                        && !VarG.scLyoko.IsThereSectorChangingStatus()
                        && !GetAByOS<PrgCorruptedCode>(OSTarget.real, false).IsAnticipatingAttack()
                        && !Tour.IsActiveTowerTakenByXana(Camp.xana)
                        && !Tour.IsThereActiveAnywhere(Camp.lyoko)
                        && SupercTemperature.instance.GetWorkingCooldown();
            }
            // SetToColor returns true only on an actual change, so the anomaly sentence is logged
            // once when the window turns red, not on every tick.
            if (IsOpen(false)) {
                if (StoryConstantREF.GetByEnum(StoryConstantType.fenlerenMode, null).GetRuntimeValue() == (int)RvColorType.blue) {
                    if (StoryConstantREF.GetByEnum(StoryConstantType.fenlerenMode_activatedByMegaComputerControl, null).IsOn()) {
                        if (SetToColor(RvColorType.red, false, true))
                            CompAnomalySentence("functionProtectedByMC");
                    } else {
                        SetToColor(RvColorType.blue, false, true);
                    }
                }
            }
            if (IsOpen(false)) {
                // The first matching condition wins. While the window stays red, switching to a
                // different cause logs no new sentence, because the colour does not change.
                if (StoryConstantREF.GetByEnum(StoryConstantType.fenlerenMode, null).GetRuntimeValue() == (int)RvColorType.green) {
                    if (LyokoGuideUtilities.IsThereEnemies_InCarthagePos(CarthagePos.core)) {
                        if (SetToColor(RvColorType.red, false, true))
                            CompAnomalySentence("coreContainsMonsters");
                    } else if (LyokoGuideUtilities.IsThereXanaWarriorInTower(LyokoOrder.seaSpider)) {
                        if (SetToColor(RvColorType.red, false, true))
                            CompAnomalySentence("xanaLwInteractingWithTower");
                    } else if (LyokoGuideUtilities.IsThereEnemies_InGarageWithSkid()) {
                        if (SetToColor(RvColorType.red, false, true))
                            CompAnomalySentence("garageContainsMonsters");
                    } else if (VarG.wanabeTransfListe.Count > 0 || VarG.transfertliste.Count > 0 || VarG.scanliste.Count > 0 || VarG.devirtliste.Count > 0) {
                        if (SetToColor(RvColorType.red, false, true))
                            CompAnomalySentence("transitionActionInProgress");
                    } else if (VarG.scLyoko.IsThereSectorChangingStatus()) {
                        if (SetToColor(RvColorType.red, false, true))
                            CompAnomalySentence("sectorIsMutating");
                    } else if (GetAByOS<PrgCorruptedCode>(OSTarget.real, false).IsAnticipatingAttack()) {
                        if (SetToColor(RvColorType.red, false, true))
                            CompAnomalySentence("towerBeingActivatedByXana");
                    } else if (Tour.IsActiveTowerTakenByXana(Camp.xana)) {
                        if (SetToColor(RvColorType.red, false, true))
                            CompAnomalySentence("towerBeingTakenByXana");
                    } else if (Tour.IsThereActiveAnywhere(Camp.lyoko)) {
                        if (SetToColor(RvColorType.red, false, true))
                            CompAnomalySentence("towerActivatedByXana");
                    } else if (!SupercTemperature.instance.GetWorkingCooldown()) {
                        if (SetToColor(RvColorType.red, false, true))
                            CompAnomalySentence("cooldownDisabled");
                    } else {
                        SetToColor(RvColorType.green, false, true);
                    }
                }
            }

            // Example after GestionRetour(60): milliseconds is 0, so the first tick sets 99 and 59
            // seconds. Ticks then drain milliseconds, and each time it hits 0 a second is removed.
            // When both reach 0 the countdown completes.
            if (T_Fenleren.TryDecrement() && !graph.stopByDebug) {
                if (graph.milisecondes == 0) {
                    if (graph.secondes == 0) {
                        OnSecondsComplete_OrNowCmd();
                    } else {
                        // Seconds are taken away here without checking the run conditions; only
                        // the drain of milliseconds below depends on them.
                        graph.milisecondes = 99;
                        graph.secondes = Mathf.Clamp(graph.secondes - 1f, 0, 999);
                    }
                } else {
                    // Each call subtracts Time.deltaTime × 100, e.g. a 0.02 s frame removes 2, so
                    // the 99-to-0 field counts hundredths of a second.
                    if (CanRunIfBlue() || CanRunIfGreen()) {
                        VarG.otherData.isRttpFreezed = false;
                        graph.milisecondes = Mathf.Clamp(graph.milisecondes - Time.deltaTime * 100f, 0, 999);

                        if (IsVisible())
                            graph.fenlerenBoucle.mute = false;
                    } else {
                        VarG.otherData.isRttpFreezed = true;
                        graph.fenlerenBoucle.mute = true;
                    }
                }
                // The first tick under 10 seconds fades the loop to full volume over 3 s and
                // cross-fades to the second white animation on layer 1.
                if (graph.secondes < 10 && !isGettingWhite) {
                    isGettingWhite = true;
                    graph.fenlerenBoucle.DOFade(1f, 3f);
                    graph.MainAnm.CrossFade("FenlerenGoesWhite_02", .5f, 1);
                }
                // Digits are floored and zero-padded, e.g. 9.0 s shows "09" and 45.7 shows "45".
                graph.decomptesec.text = string.Format("{0:00}", Mathf.FloorToInt(graph.secondes));
                graph.decomptemsec.text = string.Format("{0:00}", Mathf.FloorToInt(graph.milisecondes));
            }
        }

        public void OnSecondsComplete_OrNowCmd() {
            // Hands over the colour in effect at this moment and stops the timer. The fade uses
            // DOTween's SetUpdate(true), so it ignores Time.timeScale.
            FenlerenCore.instance.Call(currentColor);
            T_Fenleren.Stop();
            graph.fenlerenBoucle.DOFade(0f, .5f).SetUpdate(true);
        }
        /// <summary>
        /// Index into the three preset dates of GlitchYear. It wraps 0→1→2→0, so each call shows
        /// the next one.
        /// </summary>
        int glitchYear = 0;
        public void GlitchYear() {
            DoGlitchFenlerenScreen();

            switch (glitchYear) {
                case 0:
                    graph.SetupDate(9, 10, 2004);
                    break;
                case 1:
                    graph.SetupDate(9, 10, 2002);
                    break;
                case 2:
                    graph.SetupDate(9, 10, 2000);
                    break;
            }
            glitchYear += 1;

            if (glitchYear == 3)
                glitchYear = 0;
        }

        public void ResolveYear() {
            DoGlitchFenlerenScreen();
            graph.SetupDate(9, 10, 2003);
        }

        /// <summary>
        /// Seconds and milliseconds are reset even when desactiver is true. Energy is requested
        /// only when desactiver is false, and the timer launches only if energy is granted and the
        /// window is open.
        /// </summary>
        public void GestionRetour(bool desactiver, float newSec) {
            graph.milisecondes = 0;
            graph.secondes = newSec;

            if (!desactiver && AskForEnergyAndSEND()) {
                graph.InitDate(currentColor);
                if (IsOpen(false))
                    T_Fenleren.Launch();
            }
        }

        public bool SetToColor(RvColorType _color, bool forceReset, bool direct) {

            // Returns false when the colour is unchanged unless forceReset is set. Callers rely on
            // this result to detect a transition.
            if (!forceReset && currentColor == _color) {
                return false;
            }

            currentColor = _color;
            graph.SetColor(_color, direct);
            return true;
        }

        /// <summary>
        /// True only for seconds inside the inclusive fenlerenMinSec..fenlerenMaxSec range.
        /// </summary>
        public bool HasMinimumSec() {
            return graph.secondes >= PrgFenleren.fenlerenMinSec && graph.secondes <= PrgFenleren.fenlerenMaxSec;
        }

        public override void Raz_FromRestart() {
            
            FenlerenCore.instance.time_TillReuse.DESACTIVER();
            SetToColor(RvColorType.green, true, true);
        }

        /// <summary>
        /// A null save leaves the current state. Otherwise the timer state, seconds and
        /// milliseconds are restored directly, without calling GestionRetour.
        /// </summary>
        public override void Load_Param_FromSavegame(ProgramsFData data) {
            if (data == null) return;

            T_Fenleren.LoadFrom_Savegame(data.fenlerenCountdown);
            graph.secondes = data.fenlerenSeconds;
            graph.milisecondes = data.fenlerenMSeconds;
        }
    }
}
