/*
 * Runs a timed search for an undiscovered Supercalculateur, either worldwide or limited to the
 * continent chosen with SelectMode. LaunchResearch takes energy, starts the research activity and
 * arms time_Ends. UpdateTimers polls that timer and, once it stops running, completes the
 * research. It then either stores the found computer in lastFoundSc or shows the no-result state.
 * While lastFoundSc is set, new scans, mode changes and fenleren closing are refused until
 * ClearInfoFromSMap drops it, and reopening the window replays the found result.
 */
using DG.Tweening;
using IFSCL.AbstractWorld;
using IFSCL.RealWorld;
using IFSCL.Save;
using IFSCL.UI;
using IFSCL.VirtualWorld;
using Sirenix.Serialization;
using System;
using UnityEngine;

namespace IFSCL.Programs
{
    public class PrgHyperscan : ProgramsF<FHyperscanPrefab>, IProgramResearch
    {
        #region FIELDS
        /// <summary>
        /// End time of the current scan. It is deactivated at rest, and set to 6 units for a
        /// continent scan or 12 for a global one. While research is running, UpdateTimers treats
        /// "no longer running" as the end of the scan.
        /// </summary>
        [OdinSerialize]public TimeUnitDateManager time_Ends = new TimeUnitDateManager(RttpResponse.Abstract);

        private ProgramActivity _research;
        /// <summary>
        /// Built on first access so the activity is bound to this instance; isResearching just
        /// reads its running state.
        /// </summary>
        public ProgramActivity research => _research ?? (_research = new ProgramActivity(this, ActivityKind.research));
        public bool isResearching => research.IsRunning();

        /// <summary>
        /// Computer found by the last completed scan, held until ClearInfoFromSMap. While non-null
        /// it blocks LaunchResearch and SelectMode, and OnCloseStarted keeps it across closing.
        /// </summary>
        public Supercalculateur lastFoundSc;

        /// <summary>
        /// Continent the scan is limited to; Continent.Aucun means a global scan.
        /// </summary>
        public Continent clampedHyperscan;
        #endregion

        #region INHERITANCE
        public override void OnGraphCreated()
        {
            time_Ends.DESACTIVER();
            energyProfile = new EnergieNeeder(DepensesEnergetiques.metascan, 0, "hyperscan");
        }
        #endregion

        #region SPECIFIC
        /// <summary>
        /// Returns held energy and resets tooltip, no-result flag, pending result, research, globe
        /// card, loop sound, timer and wait bar. With clearMode false the chosen clamp is kept,
        /// which LaunchResearch relies on. onOpening is forwarded so SelectMode skips the
        /// change-mode sound and trigger.
        /// </summary>
        public void Raz(bool onOpening, bool clearMode = true)
        {
            energyProfile.GiveBackEnergy(true, true);
            graph.syncReadyTooltip.ResetVis();

            graph.animator.SetBool("noResult", false);
            Debug.Log("TriggerNoResult FALSE");

            lastFoundSc = null;
            research.Interrupt(true);
            graph.ClearContinent();
            graph.audioSources[(int)IndexAudioSourceHyperscan.loop].Pause();
            time_Ends.DESACTIVER();
            graph.infiniteWaitBar.Raz();
            graph.SetContinent(Continent.Aucun);
            // The clamp is reset through SelectMode rather than by assignment so the continent
            // label and messages are updated too.
            if (clearMode)
                SelectMode(Continent.Aucun, onOpening);
        }
        public void SelectMode(Continent _clampedHyperscan, bool onOpening = false, bool fromCmd = false)
        {
            // A running scan blocks any mode change; BlockIfRunning returning true means the call
            // must stop here.
            if (research.BlockIfRunning(true)) return; 

            // A found but untransferred result also blocks the change, with an error line.
            if (lastFoundSc != null)
            {
                PrintText(VarG.twoPointsIndispo + MSG.GetSentence("waitingForHyperscanInfoTransfer"), MSGcolor.erreur);
                return;
            }
            // Leaving the no-result display: its flag and leftovers are cleared so the new mode
            // starts from a neutral globe.
            if (graph.animator.GetBool("noResult"))
            {
                graph.animator.SetBool("noResult", false);
                graph.ClearContinent();
                graph.audioSources[(int)IndexAudioSourceHyperscan.loop].Pause();
                time_Ends.DESACTIVER();
                graph.infiniteWaitBar.Raz();
                Debug.Log("TriggerNoResult set to FALSE");
            }
            // Resets done while opening stay silent; only other mode changes play the sound and
            // the changeMode trigger.
            if (!onOpening)
            {
                ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.hyperscanChangeMode);
                graph.animator.SetTrigger("changeMode");
            }

            clampedHyperscan = _clampedHyperscan;
            // Global mode shows "all" and prints a line only when the change came from a command,
            // whereas a specific continent always prints its name.
            if (clampedHyperscan == Continent.Aucun)
            {
                graph.continentTXT.text = "all";
                if (fromCmd)
                    PrintText(MSG.GetSentence("hyperscanSetToGlobal"));
            }
            else
            {
                // These two continents use explicit long message keys; every other continent uses
                // its enum name as the key.
                if (clampedHyperscan == Continent.Amérique_du_Nord)
                    graph.continentTXT.text = MSG.GetContinent("northamerica_long");
                else if (clampedHyperscan == Continent.Amérique_du_Sud)
                    graph.continentTXT.text = MSG.GetContinent("southamerica_long");
                else
                    graph.continentTXT.text = MSG.GetContinent(clampedHyperscan.ToString());
                PrintText(MSG.GetSentence("hyperscanSetToSpecific").Replace("[CONTINENT_NAME]", graph.continentTXT.text));
            }
            
        }

        /// <summary>
        /// Drops the pending result, which frees the program for a new scan, clears the globe and
        /// closes the window.
        /// </summary>
        public void ClearInfoFromSMap()
        {
            lastFoundSc = null;
            graph.ClearContinent();
            CloseWin();
        }

        public void LaunchResearch()
        {
            if (isResearching || lastFoundSc != null)
            {
                CompAnomalyText(VarG.twoPointsIndispo + MSG.GetSentence("previousResearchAwaitingTransfer"), this);
                return;
            }
            // Raz(false, false) clears the previous scan's visuals and energy but keeps the clamp
            // set by SelectMode.
            Raz(false, false);

            // Without energy the launch stops here, before research starts or the timer is armed.
            if (!AskForEnergyAndSEND()) return;
            graph.SetExtraClamp(clampedHyperscan != Continent.Aucun);
            
            research.Start();
            if (clampedHyperscan != Continent.Aucun) // bloque la rotation du globe attendant le résultat
            {
                time_Ends.Set(6, AgendaTimeMarkerType.hyperscan_end);
                graph.SetContinent(clampedHyperscan);
                PrintText(MSG.GetSentence("hyperscanLaunchSpecific") + VarG.twoPoints + MSG.GetContinent(clampedHyperscan.ToString()));
            }
            else  // autorise la rotation du globe
            {
                time_Ends.Set(12, AgendaTimeMarkerType.hyperscan_end);
                // UnityEngine.Random.Range with ints excludes the upper bound, so a card for one
                // of the enum values 1 to 8 is shown while a global scan runs.
                graph.SetContinent((Continent)UnityEngine.Random.Range(1, 9));
            }
            graph.audioSources[(int)IndexAudioSourceHyperscan.loop].PlayDelayed(0.2f);

            Debug.Log("SetupReadyTime (hyperscan) - timeReady: " + time_Ends.GetDateTime().ToShortTimeString());
            graph.infiniteWaitBar.StartTimerAnm();
        }
        #endregion
        #region STANDARD
        public override void OnCmd_Exe()
        {
            LaunchResearch();
        }
        public override void OnCmd_Stop()
        {
            Raz(false);
        }
        /// <summary>
        /// Acts only while researching: the first call after time_Ends stops running completes the
        /// research, stops the loop sound and resolves the result. When idle, the gauge is reset on
        /// every call.
        /// </summary>
        public override void UpdateTimers()
        {
            if (isResearching)
            {
                if (!time_Ends.IsRUNNING())
                {
                    research.Complete();
                    graph.infiniteWaitBar.EndAll(true);
                    graph.audioSources[(int)IndexAudioSourceHyperscan.loop].Pause();

                    // If the clamp still holds undiscovered computers, one is picked and kept in
                    // lastFoundSc, and the globe card is switched to its continent if needed.
                    // Otherwise the no-result animation plays.
                    if (Supercalculateur.AreYetScToDiscover(clampedHyperscan))
                    {
                        lastFoundSc = Supercalculateur.PickUndiscoveredSc(clampedHyperscan, true);
                        if (graph.lastContinentLoaded != lastFoundSc.continent)
                            graph.ForceContinentCard(lastFoundSc.continent);
                        graph.TriggerXana();
                        graph.infiniteWaitBar.EndAll(true);
                    }
                    else
                    {
                        graph.TriggerNoResult();
                        graph.infiniteWaitBar.EndAll(false);
                    }

                    graph.GaugeReset();
                    ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.combatCarteDeplacement);
                    return;
                }
            }
            else
                graph.GaugeReset();

        }

        /// <summary>
        /// Accepts either the enum name or its localized name, compared exactly after replacing "é"
        /// with "e". For example, "Amerique_du_Nord" matches Continent.Amérique_du_Nord. Aucun is
        /// skipped, so returning it means nothing matched.
        /// </summary>
        public static Continent GetContinentByString(string _continent) // basé sur les MSG
        {
            // suppression codée en dure : le mode NoContinent ne sera pas disponible pour l'instant via ce moyen.
            foreach (Continent c in (Continent[])Enum.GetValues(typeof(Continent)))
            {
                if (c == Continent.Aucun) continue;
                if (_continent.Replace("é", "e") == c.ToString().Replace("é", "e") || _continent.Replace("é", "e") == MSG.GetContinent(c.ToString()).Replace("é", "e"))
                    return c;
            }
            return Continent.Aucun;
        }

        public override void OnOpenStarted(bool direct)
        {

            // With no pending result the window opens fresh through Raz(true); with one, the found
            // continent and the Xana trigger are shown again.
            if (lastFoundSc == null)
            {
                Raz(true);
                // ++analogie x/sc "lecture" du fichier : cherche le sc qui va etre lu
                Hyperscan3D.Instance.Show(false);
                ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.hyperscanAppear);
            }
            else
            {
                // ++analogie x/sc "lecture" du fichier : continue de lire le fichier
                Hyperscan3D.Instance.Show(true);
                if (graph.lastContinentLoaded != lastFoundSc.continent)
                    graph.ForceContinentCard(lastFoundSc.continent);
                graph.TriggerXana();
                graph.audioSources[(int)IndexAudioSourceHyperscan.loop].Pause();
                ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.combatCarteDeplacement);
            }
        }
        public override void OnCloseStarted(bool direct = false)
        {
            if (graph.loadedContinentResource != null)
                graph.loadedContinentResource.SetActive(false);
            energyProfile.GiveBackEnergy(true, true);
            // Raz nulls lastFoundSc, so it is saved and restored around it; a found result
            // therefore survives closing and is replayed on reopening.
            Supercalculateur pendingSc = lastFoundSc;
            Raz(false);
            lastFoundSc = pendingSc;
        }
        public override void OnCloseFinished()
        {
            Hyperscan3D.Instance.Hide(); // cache le 3D du pc
        }
        /// <summary>
        /// Ne pas reprendre... besoin de rendre l'appel aux fenêtres + transition
        /// </summary>
        public override void Execution(bool _withErrorMessage = true, bool _direct = false)
        {
            // Opens only from the closed state; any other state just reports that the window is
            // already open.
            if (etat == OpenCloseStatus.close)
                OpenWin(_withErrorMessage, _direct);
            else
                PrintAlreadyOpened();
        }
        
        /// <summary>
        /// Closing is refused while a scan runs, which would be lost, or while a result is pending.
        /// </summary>
        public override bool CanCloseOnFenleren() => !(isResearching || lastFoundSc != null);
        public override void Load_Param_FromSavegame(ProgramsFData data)
        {
            if (data == null) return;
            time_Ends.LoadFrom_Savegame(data.timeHyperscan);
            // -1 in the save means no pending result.
            if(data.hyperscan_lastFoundSc != -1)
                lastFoundSc = Supercalculateur.GetByWorldID(data.hyperscan_lastFoundSc);

            // The saved researching flag is restored directly, without LaunchResearch, so no
            // energy is requested during loading.
            research.ResetSilently(data.hyperscan_isResearching);
            clampedHyperscan = (Continent)data.hyperscan_clampedHyperscan;
        }
        #endregion
    }
}
