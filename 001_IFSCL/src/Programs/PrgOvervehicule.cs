/*
 * Runs the three overvehicle windows (overboard, overbike, overwing) on the SC terminal and ties
 * each one to its OverVehicle through `link`. Every instance goes into the shared static `liste`
 * in OnGraphCreated. OnAllPrgCreated then puts the list in that order and names each graph, and
 * OnVehiclesInitEnded looks up `link` by that name, so most instance methods need those three
 * steps done first. Terminal commands go through CheckCMD or CheckCMDmultiple into Execution,
 * which checks the target warrior and opens the window. The open and close events drive the
 * materialisation animation and status, EndAnimMater spawns the vehicle guide, and OnDemater takes
 * it back down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IFSCL;
using IFSCL.RealWorld;
using IFSCL.VirtualWorld;
using UnityEngine;

namespace IFSCL.Programs
{
    /// <summary>
    /// Manages the entire program object for PrgOvervehicule
    /// </summary>
    public class PrgOvervehicule : ProgramsF<FOvervehiculePrefab>, IOvervehiculeView
    {
        /// <summary>
        /// Shared by all instances and filled in graph-creation order. OnAllPrgCreated then
        /// rewrites slots 0–2 so that the index follows the vehicle config. Both RazALL and
        /// ClearLikeDomainReload empty it.
        /// </summary>
        public static List<PrgOvervehicule> liste = new List<PrgOvervehicule>();

        /// <summary>
        /// The OverVehicle this window drives. It is set by name in OnVehiclesInitEnded, and most
        /// methods below dereference it without a null check.
        /// </summary>
        public OverVehicle link;
        /// <summary>
        /// The warrior chosen by the last Execution call. It is assigned before the warrior checks,
        /// so it stays set even when the request is refused, and EndAnimMater reads it later.
        /// </summary>
        public LyokoGuerrier originalLwTarget;

        OSTarget IOvervehiculeView.osTarget
        {
            get { return osTarget; }
        }

        void IOvervehiculeView.PrintText(string _t, MSGcolor _c)
        {
            PrintText(_t, _c, ReadmeCat.NONE);
        }

        /// <summary>
        /// Runs after the first scene loads and plugs static entry points into ProgramsBridge as
        /// delegates. The name-based delegates go through GetByName, so they throw when no window
        /// matches the name.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
        static void RegisterProgramsBridge()
        {
            ProgramsBridge.overvehiculeOnVehiclesInitEnded = () => OnVehiclesInitEnded();
            ProgramsBridge.overvehiculeClearLikeDomainReload = () => ClearLikeDomainReload();
            ProgramsBridge.overvehiculeExecuteOnlyIfMaterialized = (string _nom) => GetByName(_nom).ExecuteOnlyIfMaterialized();
            ProgramsBridge.overvehiculeViewByName = (string _nom) => GetByName(_nom);
            ProgramsBridge.overvehiculeLinkByName = (string _nom) => GetByName(_nom).link;
        }

        public override void OnGraphCreated()
        {
            base.OnGraphCreated();
            liste.Add(this);
        }

        /// <summary>
        /// Reorders `liste` by vehicle config: OVERBOARD goes to slot 0, OVERBIKE to 1 and OVERWING
        /// to 2. The graph is then named after the config, and OnVehiclesInitEnded and GetByName
        /// both match on that name. This relies on OnGraphCreated having already added at least
        /// three entries; otherwise the indexer throws.
        /// </summary>
        public override void OnAllPrgCreated()
        {
            ProgramConfigName f = GetFenetreConfig();
            if (f == ProgramConfigName.NONE)
            {
                MSG.AffCriticalInfo("GetFenetreConfig() is none but shouldn't");
                return;
            }
            switch (f)
            {
                case ProgramConfigName.OVERBOARD:
                    liste[0] = this;
                    break;
                case ProgramConfigName.OVERBIKE:
                    liste[1] = this;
                    break;
                case ProgramConfigName.OVERWING:
                    liste[2] = this;
                    break;
            }
            if (graph == null)
            {
                MSG.AffCriticalInfo("graph of prgoverv is NULL // " + f.ToString());
                return;
            }
            graph.SetupName(f.ToString());
        }

        /// <summary>
        /// Called once the vehicles exist. It binds each window to the OverVehicle whose name
        /// equals its graph name and resets that vehicle's compilation time. The checks before the
        /// assignment only log critical info and do not skip the entry.
        /// </summary>
        public static void OnVehiclesInitEnded()
        {
            foreach (PrgOvervehicule pov in liste)
            {
                if (OverVehicle.GetByName(pov.graph.nom) == null)
                {
                    MSG.AffCriticalInfo("Error overvehicle settingName for overvehicle " + pov.graph.nom);
                }
                pov.link = OverVehicle.GetByName(pov.graph.nom);
                if (pov.link == null)
                {
                    MSG.AffCriticalInfo("setting LINK for overvehicle");
                }
                if (pov.link.GetNom() != pov.graph.nom)
                {
                    MSG.AffCriticalInfo(pov.link.GetNom() + "!=af.nom");
                }
                pov.link.RazCompilationTime(false);
            }
        }

        /// <summary>
        /// Reads the `installed` flag of the PrgOvervehicule instance that GetA_SC returns for the
        /// SC terminal.
        /// </summary>
        public static bool AreInstalledOnSc()
        {
            return ProgramsF.GetA_SC<PrgOvervehicule>().installed;
        }

        /// <summary>
        /// To manage the OverV term in the terminal command line
        /// </summary>
        /// <param name="_cmd"></param>
        /// <returns></returns>
        public static bool CheckCMD(string _cmd)
        {
            if (Pupitre.GetCurrentlyUsedOS() != OSTarget.SC)
            {
                return false;
            }
            if (AreInstalledOnSc() == false)
            {
                return false;
            }
            switch (_cmd)
            {
                // These four spellings are aliases that auto-assign vehicles through AutoCreate.
                case "overv":
                case "overvehicles":
                case "overvehicules":
                case "overvehículos":
                    if (RequiresCo())
                    {
                        return true;
                    }
                    AutoCreate();
                    return true;
                // Same aliases with a `.demater` suffix. They devirtualize all three vehicles at
                // once, with the warrior as the origin.
                case "overv.demater":
                case "overvehicles.demater":
                case "overvehicules.demater":
                case "overvehículos.demater":
                    if (RequiresCo())
                    {
                        return true;
                    }
                    VarG.overboard.Devirtualiser(DematerOriginType.LYOKO_WARRIOR);
                    VarG.overbike.Devirtualiser(DematerOriginType.LYOKO_WARRIOR);
                    VarG.overwing.Devirtualiser(DematerOriginType.LYOKO_WARRIOR);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Handles commands that start with an overvehicle name. With one value it re-runs an
        /// already materialized vehicle. With two values, cutValeur0 is tried first as a known
        /// warrior in the team, then as `demater`, and any other word prints the incorrect-command
        /// message. Other value counts return false.
        /// </summary>
        public static bool CheckCMDmultiple(CmdContext c)
        {
            string[] cmdValues = c.cmdValues;
            string cutDebut = c.cutDebut;
            string cutValeur0 = c.cutValeur0;
            if (AreInstalledOnSc() == false || ProgramsF.IsUsingScOrBranchedLp() == false)
            {
                return false;
            }
            if (OverVehicle.IsOverV(cutDebut))
            {
                switch (cmdValues.Length)
                {
                    case 1:
                        if (RequiresCo())
                        {
                            return true;
                        }
                        GetByName(cutDebut).ExecuteOnlyIfMaterialized();
                        return true;
                    case 2:
                        if (RequiresCo())
                        {
                            return true;
                        }
                        if (LyokoGuerrier.IsLyokoGuerrier(cutValeur0) && LyokoGuerrier.GetByName(cutValeur0).isKnownFromSC && LyokoGuerrier.GetByName(cutValeur0).IsInTeam())
                        {
                            GetByName(cutDebut).Execution(cutValeur0);
                            return true;
                        }
                        if (cutValeur0 == "demater")
                        {
                            OverVehicle.GetByName(cutDebut).Devirtualiser(DematerOriginType.LYOKO_WARRIOR);
                            return true;
                        }
                        MSG.PrintIncorrect();
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true, after printing the red `connexionLyokoNeeded` sentence, when the SC Lyoko
        /// connection is not CONNECTED. Callers treat true as "stop, but the command was handled".
        /// </summary>
        static bool RequiresCo()
        {
            if (ProgramsF.GetAByOS<PrgLyokoConnect>(OSTarget.SC).GetStatus() != ConnexionStatus.CONNECTED)
            {
                MSG.PrintSentence("connexionLyokoNeeded", OSTarget.SC, MSGcolor.RED, ReadmeCat.NONE);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Called by terminal: Materialize Requested only if vehicle is already materialized
        /// </summary>
        public void ExecuteOnlyIfMaterialized()
        {
            // Only a vehicle that is already MATERIALIZED goes through the base execution.
            // Otherwise the terminal prints the vehicle name with the `noinit` word.
            if (link.GetStatus() == VirtualBuildStatus.MATERIALIZED)
            {
                base.Execution(false, false);
            }
            else
            {
                PrintText(link.nom + VarG.twoPoints + MSG.GetWord("noinit"), MSGcolor.RED, ReadmeCat.NONE);
            }
        }

        /// <summary>
        /// Lowercases both sides and matches either the internal graph name or the translated name,
        /// so "Overbike" and a localized name both resolve. Enumerable.First throws
        /// InvalidOperationException when nothing matches.
        /// </summary>
        public static PrgOvervehicule GetByName(string _nomOverV)
        {
            _nomOverV = _nomOverV.ToLower();
            return liste.First(ov => ov.graph.nom.ToLower() == _nomOverV || ov.graph.translatedName.ToLower() == _nomOverV);
        }

        public override void OnUpdateSoundMuting()
        {
            UpdateErrorBlipLoop();
        }

        /// <summary>
        /// This function handles if one fenetre should play the error sound loop
        /// </summary>
        public static void UpdateErrorBlipLoop()
        {
            // At most one window plays the error loop. The first window in list order that is
            // unmuted, open, linked and flagged with nextMaterBuggued gets volume 1, and every
            // other window is set to 0. For example, if slots 1 and 2 both qualify, only slot 1 is
            // heard.
            bool mustOneBePlaying = false;
            foreach (PrgOvervehicule overv in liste)
            {
                if (!mustOneBePlaying
                    && !overv.audioSourceFenetre.mute
                    && overv.IsOpen(false)
                    && overv.link != null
                    && overv.link.nextMaterBuggued)
                {
                    overv.graph.errorBipLoop.volume = 1;
                    mustOneBePlaying = true;
                }
                else
                {
                    overv.graph.errorBipLoop.volume = 0;
                }
            }
        }

        #region event

        public override bool CanExecute(bool _withErrorMsg = false)
        {
            // Asks the vehicle for energy before the base check, and `&&` skips the base check
            // when no energy is granted.
            return link.AskForEnergy() && base.CanExecute(_withErrorMsg);
        }

        public override void OnOpenStarted(bool direct)
        {
            graph.errorBipLoop.Stop();
            // A vehicle that is already materialized is shown in its finished state: the
            // animations jump to normalized time 1, and lastOpenIsManual marks this as a reopen
            // rather than a new materialisation.
            if (link.IsMater())
            {
                graph.lastOpenIsManual = true;
                link.SetStatus(VirtualBuildStatus.MATERIALIZED);
                graph.overvAnm.Play("mater" + graph.nom + "Complete", -1, 1);
                graph.thinBars.Play("ThinBarsEmpty");
                graph.overvMainAnm.Play("overvCompleteAnmStand", -1, 1);
                Debug.Log("rightBeforeClose");
            }
            else
            {
                graph.lastOpenIsManual = false;
                // A flagged bugged materialisation shows the pixel and glitch variants frozen at
                // frame 0, since speed is 0, starts the error loop and resets the compilation
                // time. OnOpenFinished then sets the bugged status.
                if (link.nextMaterBuggued)
                {
                    CompAnomaly(graph.nom, MSG.GetWord("overvCannotBeMat_ProtectedSpace"), ReadmeCat.NONE);
                    graph.overvAnm.Play("mater" + graph.nom + "AppearPixel", -1, 0f);
                    graph.overvAnm.speed = 0;
                    graph.thinBars.Play("ThinBarsGlitch");
                    graph.overvMainAnm.Play("overvCompleteAnmPixel", -1, 0f);

                    graph.errorBipLoop.Play();
                    link.RazCompilationTime(false);
                }
                else
                {
                    // A normal materialisation is prepared frozen at its first frame. The
                    // animation is advanced later, presumably from graph.OnStartMater after
                    // OnOpenFinished.
                    graph.overvAnm.Play("mater" + graph.nom + "Appear", -1, 0f);
                    graph.overvAnm.speed = 0;
                    graph.thinBars.Play("ThinBarsEmpty");
                    graph.overvMainAnm.Play("overvCompleteAnmStand", -1, 0f);
                }
            }
            // Run after the loop is started or stopped above, so that only one window ends up
            // audible.
            UpdateErrorBlipLoop();
        }

        public override void OnOpenFinished(bool direct)
        {
            // The bugged path blocks materialisation and sets MATERIALIZED_BUGGED. The normal path
            // allows it and plays the start animation and sound only when StartMaterialisation
            // reports success. An already materialized vehicle does neither.
            if (link.nextMaterBuggued)
            {
                link.canMaterialize = false;
                graph.OnStartMaterGlitch();
                link.SetStatus(VirtualBuildStatus.MATERIALIZED_BUGGED);
            }
            else if (!link.IsMater())
            {
                link.canMaterialize = true;
                if (link.StartMaterialisation())
                {
                    graph.OnStartMater();
                    PlayOneShot(Singleton<BanqueSonore>.Instance.data.overvMater);
                }
            }
        }

        public override void OnCloseStarted(bool direct = false)
        {
            // Lets the vehicle react to the window closing before the loop is stopped and the
            // volumes are recomputed.
            link.OnCloseWindow(this);
            graph.errorBipLoop.Stop();
            UpdateErrorBlipLoop();
        }
        #endregion

        /// <summary>
        /// Assigns free vehicles to warriors. If Aelita is virtualized, and
        /// IsSoleVirtualized_JeremieWarrior returns true, she gets the first free vehicle in the
        /// order overwing, overbike, overboard. Otherwise the fixed pairs overboard/odd,
        /// overbike/ulrich and overwing/yumi are all tried, and Execution quietly or verbosely
        /// rejects any vehicle already in use.
        /// </summary>
        public static void AutoCreate(bool withErrorMessage = true)
        {
            if (VarG.overwing.IsUsed() && VarG.overbike.IsUsed() && VarG.overboard.IsUsed())
            {
                MSG.PrintText(VarG.twoPointsIndispo + MSG.GetWord("vehiculesTousPris"), OSTarget.SC, MSGcolor.RED, ReadmeCat.NONE);
                return;
            }
            if (VarG.aelita.IsVirt() && VarG.aelita.IsSoleVirtualized_JeremieWarrior())
            {
                if (!VarG.overwing.IsUsed())
                {
                    GetByName("overwing").Execution("aelita");
                    return;
                }
                if (!VarG.overbike.IsUsed())
                {
                    GetByName("overbike").Execution("aelita");
                    return;
                }
                if (!VarG.overboard.IsUsed())
                {
                    GetByName("overboard").Execution("aelita");
                    return;
                }
            }
            else
            {
                GetByName("overboard").Execution("odd");
                GetByName("overbike").Execution("ulrich");
                GetByName("overwing").Execution("yumi");
            }
        }

        void EndAnimDemater()
        {
            CloseWin(false);
        }

        /// <summary>
        /// Converts the Lex value to its enum name and forwards it to the string overload.
        /// </summary>
        public void Execution(Lex nomLG, bool withErrorMessage = true, bool direct = false)
        {
            Execution(nomLG.ToString(), withErrorMessage, direct);
        }

        /// <summary>
        /// Materializes this OverVehicle for a Warrior - This function should be called to start the materialisation of the vehicle
        /// </summary>
        /// <param name="nomLG">name of the Lyoko Warrior who will get the vehicle</param>
        /// <param name="withErrorMessage">By default, it will show an message to warn the user that the action hasn't been done. If this option is set to false, no error sentence will be display to the user.</param>
        public void Execution(string nomLG, bool withErrorMessage = true, bool direct = false)
        {
            // The vehicle is already materializaing or already materialized
            if (etat != OpenCloseStatus.CLOSED || link.IsUsed())
            {
                if (withErrorMessage)
                {
                    PrintText(graph.nom + VarG.twoPoints + MSG.GetWord("dejaMater"), MSGcolor.ROUGE, ReadmeCat.NONE);
                }
                return;
            }
            // Le recepteur est en utilisation en raison d'un autre logiciel
            if (ProgramsF.GetAByOS<PrgCarthageDataInterface>(OSTarget.SC).IsInUse())
            {
                if (withErrorMessage)
                {
                    CompAnomaly(
                        MSG.GetWord("Mmater") + VarG.twoPoints + MSG.GetWord("indispo"),
                        MSG.GetAnomaly(AnomalyString.carthageDataInterface_EmissionInUse),
                        ReadmeCat.NONE
                    );
                }
                return;
            }
            // The vehicle has been virtualized too recently and needs to replenish their power.
            if (link.time_TillReuse.IsRUNNING())
            {
                if (withErrorMessage)
                {
                    CompAnomaly(
                        MSG.GetWord("Mmater") + VarG.twoPoints + MSG.GetWord("indispo"),
                        MSG.GetAnomaly(AnomalyString.overvReusableIn60s),
                        ReadmeCat.NONE
                    );
                }
                return;
            }
            // The vehicle is already occupied by another Guerrier
            if (link.IsThereDriver())
            {
                if (withErrorMessage)
                {
                    PrintText(graph.nom + VarG.twoPoints + MSG.GetWord("dejaMater"), MSGcolor.ROUGE, ReadmeCat.NONE);
                }
                return;
            }
            // The Guerrier who was targeted is not virtualized - Materialisation is Impossible
            originalLwTarget = LyokoGuerrier.GetByName(nomLG);
            if (!originalLwTarget.IsVirt())
            {
                if (withErrorMessage)
                {
                    PrintText(nomLG + " " + MSG.GetWord("pasVirt") + ", " + graph.nom + " " + MSG.GetWord("pasMater"), MSGcolor.ROUGE, ReadmeCat.NONE);
                }
                return;
            }
            // The Guerrier is in the Skidbladnir or Navskid - Materialisation is Impossible
            if (originalLwTarget.IsInSkidbladnirOrNavskid(false))
            {
                if (withErrorMessage)
                {
                    PrintText(nomLG + VarG.twoPoints + MSG.GetWord("erreurCoord"), MSGcolor.ROUGE, ReadmeCat.NONE);
                }
                return;
            }
            // The Guerrier is captured by a Guardian - Materialisation is Impossible
            if (originalLwTarget.GetGuide(true).IsCapturedByGuardian())
            {
                if (withErrorMessage)
                {
                    PrintText(nomLG + VarG.twoPoints + MSG.GetWord("erreurCoord"), MSGcolor.ROUGE, ReadmeCat.NONE);
                }
                return;
            }
            // The guerrier is XanaControlled - Materialisation is Impossible
            if (originalLwTarget.controle != XanaControlStatus.NONE)
            {
                if (withErrorMessage)
                {
                    PrintText(MSG.GetAnomaly(AnomalyString.lgXanaControl), MSGcolor.RED, ReadmeCat.NONE);
                }

                return;
            }
            // The guerrier is not conscious or is smoked - Materialisation is Impossible
            if (originalLwTarget.IsUnconscious() || originalLwTarget.GetGuide(true).supersmokeProfile.IsIt())
            {
                if (withErrorMessage)
                {
                    PrintText(MSG.GetAnomaly(AnomalyString.lgUnconscious), MSGcolor.RED, ReadmeCat.NONE);
                }
                return;
            }
            // The guerrier is inside a transporter - Materialisation is Impossible
            if (originalLwTarget.IsInTransporteur())
            {
                if (withErrorMessage)
                {
                    PrintText(MSG.GetAnomaly(AnomalyString.lgInTransporter), MSGcolor.RED, ReadmeCat.NONE);
                }
                return;
            }
            // The territory of the guerrier is in this state: MATERIALIZED_BUGGED
            if (originalLwTarget.GetGuide(true).GetTerritoire().GetStatus() == VirtualBuildStatus.MATERIALIZED_BUGGED)
            {
                Debug.Log("SET NEXT overv MATER as BUGGUED for " + originalLwTarget.nomTraduit);
                link.nextMaterBuggued = true;
                ConfirmOpen(withErrorMessage, direct);
                return;
            }
            // Outside Carthage, nextMaterBuggued is left as it is and the window opens.
            if (originalLwTarget.GetGuide(true).GetTerritoire() != VarG.carthage)
            {
                ConfirmOpen(withErrorMessage, direct);
                return;
            }
            LyokoGuide lg = originalLwTarget.GetGuide(true);
            // Reaching this point means the guide is in Carthage. The flag becomes true when
            // CanMaterOverVCarthage rejects the guide's position.
            if (lg.GetTerritoire() == VarG.carthage)
            {
                link.nextMaterBuggued = !CanMaterOverVCarthage(lg);
            }
            ConfirmOpen(withErrorMessage, direct);
        }

        /// <summary>
        /// Only three Carthage positions allow a clean materialisation: the dome bridge, the dome
        /// walkway, and the core room when the guide is near `coreDown`. Any other position logs
        /// and returns false. Both Execution and EndAnimMater use this check.
        /// </summary>
        public bool CanMaterOverVCarthage(LyokoGuide lg)
        {
            // The LyokoGuerrier is in Carthage - Check before Materialisation if the Guerrier is in a correct position
            if (lg.carthageProfile.cPos == CarthagePos.DOME_BRIDGE ||
                lg.carthageProfile.cPos == CarthagePos.DOME_WALKWAY ||
                (lg.carthageProfile.cPos == CarthagePos.CORE_ROOM && lg.carthageProfile.HasElementProximity(VarG.carthageParam.coreDown)))
            {
                return true;
            }
            Debug.Log("SET NEXT overv MATER as BUGGUED for " + lg.nomTraduit);
            return false;
        }

        /// <summary>
        /// Opens the window, warning first when the next materialisation of the vehicle will be bugged
        /// </summary>
        public void ConfirmOpen(bool _withErrorMessage, bool _direct)
        {
            // The warning is printed only for a vehicle that is not yet materialized, is flagged
            // bugged, and has messages enabled. The window opens in every case.
            if (!link.IsMater())
            {
                if (link.nextMaterBuggued)
                {
                    if (_withErrorMessage)
                    {
                        PrintWord("indispoCond", MSGcolor.RED);
                    }
                }
            }
            OpenWin(_withErrorMessage, _direct);
        }

        /// <summary>
        /// Called when the vehicle is dematerialized: closes the window and makes all drivers leave the vehicle.
        /// </summary>
        public void OnDemater(DematerOriginType _origin)
        {
            // Does nothing while RAZ is restarting, not even releasing drivers.
            if (RAZ.isRestarting) return;
            Debug.Log("OnDemater " + graph.nom + " / from: " + _origin.ToString());

            // A NAVIGATOR demater runs only the close hook. It prints nothing, plays no sound and
            // does not close the window.
            if (_origin == DematerOriginType.NAVIGATOR)
            {
                OnCloseStarted();
            }
            else
            {
                PrintText(MSG.GetWord("Mdemater") + " " + graph.nom, MSGcolor.ROUGE, ReadmeCat.NONE);
                // JEREMIE_WARRIOR dematers are silent. For that origin, `true` is also passed as
                // the direct flag to CloseWin or OnCloseStarted.
                if (_origin != DematerOriginType.JEREMIE_WARRIOR && _origin != DematerOriginType.NAVIGATOR)
                {
                    BanqueSonore.PlayOneShot_Interface(Singleton<BanqueSonore>.Instance.data.overvDemater, OSTarget.SC);
                }
                if (IsOpen(false))
                {
                    CloseWin(_origin == DematerOriginType.JEREMIE_WARRIOR);
                }
                else
                {
                    OnCloseStarted(_origin == DematerOriginType.JEREMIE_WARRIOR);
                }
            }


            // Every path that gets past the RAZ guard releases all drivers from the vehicle.
            link.LeaveAllDrivers();
        }

        #region RAZ

        public static void RazALL()
        {
            liste.Clear();
        }

        public static void ClearLikeDomainReload()
        {
            liste.Clear();
        }

        /// <summary>
        /// Permet de terminer l'anim Mater
        /// </summary>
        public void EndAnimMater()
        {
            Debug.Log("EndAnimMater");

            if (link == null) MSG.AffCriticalInfo("overv: link NOT SET!");
            if (graph == null) MSG.AffCriticalInfo("overv: graph NOT SET!");
            if (graph.overvAnm == null) MSG.AffCriticalInfo("overv: graph.overvAnm NOT SET!");
            if (originalLwTarget == null) MSG.AffCriticalInfo("originalLwTarget NOT SET!");

            LyokoGuide lg = originalLwTarget != null ? originalLwTarget.GetGuide(true) : null;
            // Because `&&` binds tighter than `||`, the Carthage clause reads as "in Carthage and
            // the position is invalid".
            if (!IsOpen(true) || originalLwTarget == null || !originalLwTarget.IsVirt()
                || lg == null
                || lg.GetTerritoire() == VarG.carthage && !CanMaterOverVCarthage(lg)
                || lg.status == VirtualBuildStatus.MATERIALIZED_BUGGED || lg.status == VirtualBuildStatus.VIRTUALIZED)
            {
                link.SetStatus(VirtualBuildStatus.VIRTUALIZED);
                CloseWin(false);
                return;
            }

            // The vehicle spawns 10 units below the guide, so the guide must be more than 10 above
            // the digital sea. For example, a guide at y=15 over a sea level of 5 gives 5 <= 5, so
            // the request is rejected.
            if (lg.transform.localPosition.y - 10f <= lg.GetTerritoire().GetDigitalSeaLevel(false))
            {
                Debug.Log("vehicle is virted inside digital sea (below sea line), so the lyokowarrior cannot go on it");
                link.SetStatus(VirtualBuildStatus.VIRTUALIZED);
                CloseWin(false);
                return;
            }

            link.SetStatus(VirtualBuildStatus.MATERIALIZED);
            graph.overvAnm.Play("mater" + graph.nom + "Complete");
            LyokoGuide lgCopy;
            Lex lex;
            // Parses the graph name into a Lex to choose which vehicle guide to create. If parsing
            // fails, `lex` keeps its default value.
            Enum.TryParse(graph.nom, out lex);

            // A falling guide with no walkable ground below gets the vehicle spawned 10 units
            // under it, targets it and is put into it. The vehicle can move only when its floor
            // distance differs from the 99999 value returned by GetFloorDistance.
            if (lg.T_Chute.IsRunning() && !lg.HasWalkablePathUnderneath())
            {
                lgCopy = LyokoGuide.Create(lex, VirtOrigin.REPLIKA, CRDManager.C(lg.GetTerritoire(), lg.transform.localPosition + Vector3.down * 10, false));
                lg.SetObjectif(lgCopy, false);
                lg.vehicleProfile.GetIn_Overvehicle(lgCopy);
                if (lgCopy.rvoController.GetFloorDistance() != 99999)
                {
                    lgCopy.AI.SetCanMove(true);
                }
                else
                {
                    lgCopy.AI.SetCanMove(false);
                }
                return;
            }
            // On the dome bridge the vehicle spawns at the non-core appear point and is placed on
            // the dome walkway.
            if (lg.carthageProfile.cPos == CarthagePos.DOME_BRIDGE)
            {
                Debug.Log("Checking Appear points - onDomeBridge");
                lgCopy = LyokoGuide.Create(lex, VirtOrigin.REPLIKA, CRDManager.C(VarG.carthage, CarthageAppearPointElement.Get_VehicleAppearPoint(false).transform.localPosition, false));
                lgCopy.carthageProfile.SetPos(CarthagePos.DOME_WALKWAY);
                return;
            }
            // In the core room it spawns at the core appear point and stays in the core room.
            if (lg.carthageProfile.cPos == CarthagePos.CORE_ROOM)
            {
                Debug.Log("Checking Appear points - inCoreRoom");
                lgCopy = LyokoGuide.Create(lex, VirtOrigin.REPLIKA, CRDManager.C(VarG.carthage, CarthageAppearPointElement.Get_VehicleAppearPoint(true).transform.localPosition, false));
                lgCopy.carthageProfile.SetPos(CarthagePos.CORE_ROOM);
                return;
            }
            Debug.Log("Checking Appear points - none");
            // Anywhere else the vehicle spawns at the guide's own coordinates.
            lgCopy = LyokoGuide.Create(lex, VirtOrigin.REPLIKA, CRDManager.C(lg));
        }

        public void MinimizeFentifice()
        {
            UpdateErrorBlipLoop();
        }

        #endregion
    }
}
