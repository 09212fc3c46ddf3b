/*
 * Runs a program window that loads a packed file into its graph, runs a timed extraction on it and
 * tracks two delayed CD rewards. OnGraphCreated gives the graph three callbacks, so the graph
 * reports extraction start, stop and completion back here, where each one prints a status line and
 * arms or disarms the extraction timer. On every tick, UpdateTimers tells the graph's extractor
 * whether that timer is running. Loading a save restores the pack, the branch and all three
 * timers, and resumes extraction if its timer is still running. OnClockTimeSkipEnd grants each CD
 * once its timer is over and its wait flag is set.
 */
using DG.Tweening;
using IFSCL.Cutscenes;
using IFSCL.Programs;
using IFSCL.Programs.VPack;
using IFSCL.RealWorld.Inventory;
using IFSCL.Save;
using IFSCL.UI;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.Video;

namespace IFSCL.Programs
{
    public class PrgVirtualPacker : ProgramsF<FVirtualPackerPrefab>
    {
        #region OS Vars
        public override void OnGraphCreated()
        {
            // These three callbacks are the only path by which extraction events reach this class,
            // so without them the extraction timer would never be armed or cleared.
            graph.OnInitialize(
                OnExtractionStarted,
                OnExtractionStopped,
                OnExtractionCompleted
            );
            // All timers start inactive, so UpdateTimers reports no running extraction until
            // OnExtractionStarted sets one.
            time_EndsExtraction.DESACTIVER();

            time_EndsAutoCreateCDLiberator.DESACTIVER();
            time_EndsAutoCreateCDTerre.DESACTIVER();
            energyProfile = new EnergieNeeder(DepensesEnergetiques.vpackExtractor);
        }
        public readonly TimeUnitDateManager time_EndsExtraction = new TimeUnitDateManager(RttpResponse.ExtractionComplete);
        public readonly TimeUnitDateManager time_EndsAutoCreateCDLiberator = new TimeUnitDateManager(RttpResponse.ExtractionComplete);
        public readonly TimeUnitDateManager time_EndsAutoCreateCDTerre = new TimeUnitDateManager(RttpResponse.ExtractionComplete);

        /// <summary>
        /// Wait flags make each CD reward show only once: OnClockTimeSkipEnd clears a flag as soon
        /// as it shows the reward, and loading a save restores the flags.
        /// </summary>
        public bool waitCDLiberator;
        public bool waitCDTerre;

        /// <summary>
        /// Outside story mode this always returns true. In story mode, the code block of the
        /// current branch must equal expectedStoryBlock. Also, no software loaded at least once may
        /// already hold a block of that type with missingDataMerge above zero. Each refusal shows a
        /// thought bubble and returns false.
        /// </summary>
        public bool CanExtractInStory()
        {
            if (VarG.gameMode == GameMode.story)
            {
                CodeBlockType requestedBlock = graph.loadedPack.dataSlices[graph.historyBox.currentBranch].codeblockType;
                if (expectedStoryBlock != requestedBlock)
                {
                    BubbleThoughtManager.Call(BubbleT.RTTPextractionNotHypo);
                    return false;
                }

                // Example: if a software that was loaded once has a block of the requested type
                // with missingDataMerge of 1, extraction is refused as already known.
                bool isHypoKnown = SoftwareCode.liste.Any(s => s.loadedOnce && s.codeBlocks.Any(b => b.blockType == requestedBlock && b.missingDataMerge > 0));
                if (isHypoKnown)
                {
                    BubbleThoughtManager.Call(BubbleT.RTTPextractionAlreadyKnown);
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region Extractor
        public CodeBlockType expectedStoryBlock;
        public void OnExtractionStarted()
        {
            PrintText(MSG.GetWord("extraction") + VarG.twoPoints + MSG.GetWord("started"));
            // The value 2 and its unit are interpreted by TimeUnitDateManager.Set. This arms the
            // timer that UpdateTimers reports to the extractor.
            time_EndsExtraction.Set(2, AgendaTimeMarkerType.vpackExtraction, "");
        }
        public void OnExtractionStopped()
        {
            PrintText(MSG.GetWord("extraction") + VarG.twoPoints + MSG.GetWord("cancelled"));
            time_EndsExtraction.DESACTIVER();
        }
        public void OnExtractionCompleted()
        {
            PrintText(MSG.GetWord("extraction") + VarG.twoPoints + MSG.GetWord("completed"));
            time_EndsExtraction.DESACTIVER();
        }

        public override void UpdateTimers()
        {
            // The extractor only learns whether the timer is running. Stopping or completing
            // disarms the timer, so the ticks after that pass false.
            graph.extractor.UpdateTimers(time_EndsExtraction.IsRUNNING());
        }

        /// <summary>
        /// The two checks are independent, so both CDs can be granted in one call. Clearing the
        /// flag stops a reward from showing again on a later time skip.
        /// </summary>
        public void OnClockTimeSkipEnd()
        {
            if (time_EndsAutoCreateCDTerre != null && time_EndsAutoCreateCDTerre.IsOVER() && waitCDTerre)
            {
                RealWorldCanvas.instance.realGainOverlay.Show(InventoryManager.GetCd_FromSoftware(CdContentType.Tera));
                waitCDTerre = false;
            }

            if (time_EndsAutoCreateCDLiberator != null && time_EndsAutoCreateCDLiberator.IsOVER() && waitCDLiberator)
            {
                RealWorldCanvas.instance.realGainOverlay.Show(InventoryManager.GetCd_FromSoftware(CdContentType.RealWorld));
                waitCDLiberator = false;
            }
        }
        #endregion

        #region Transfer de variables
        public override void Load_Param_FromSavegame(ProgramsFData data)
        {
            // When there is no data or the UUID is empty, the method returns before any pack,
            // timer or wait flag is touched.
            if (data == null || data.vPackLoadedUUID == "") return;

            // The pack is loaded before the saved branch is applied to its content.
            graph.LoadPack(VPackFile.GetByUUID(data.vPackLoadedUUID), true);
            graph.SetContentDirect(data.vPackBranch, false);
            time_EndsExtraction.LoadFrom_Savegame(data.vPackExtractionEnds);
            // Extraction resumes only when the restored timer is still running, so a finished or
            // cancelled extraction stays idle.
            if (time_EndsExtraction.IsRUNNING())
            {
                graph.ResumeExtractionFromSave();
            }
            waitCDLiberator = data.waitCDLiberator;
            waitCDTerre = data.waitCDTerre;
            time_EndsAutoCreateCDLiberator.LoadFrom_Savegame(data.autoCreateCDLiberator);
            time_EndsAutoCreateCDTerre.LoadFrom_Savegame(data.autoCreateCDTerre);
        }
        #endregion
        #region Interactions
        /// <summary>
        /// If the window is already open, the pack is swapped and the window is brought to the
        /// front. Otherwise the window is opened first and the pack is loaded into the new graph
        /// after that.
        /// </summary>
        public void ExecuteFor(VPackFile vpackFile)
        {
            if (IsOpen(false))
            {
                graph.LoadPack(vpackFile, false);
                PushFront(false);
            }
            else
            {
                Execution(true, false);
                graph.LoadPack(vpackFile, false);
            }
        }

        /// <summary>
        /// The window refuses to close while an extraction is in progress.
        /// </summary>
        public override bool CanCloseOnFenleren()
        {
            return !graph.isExtracting;
        }

        /// <summary>
        /// Unlocking needs a loaded pack whose file reference is still ciphered. In every other
        /// case a red message is printed and the graph is not called.
        /// </summary>
        public void StartUnlocking()
        {
            if (graph.loadedPack == null)
            {
                PrintSentence("noVpackLoaded", MSGcolor.red);
                return;
            }
            if (!graph.loadedPack.GetFileRef().isCyphered)
            {
                PrintText(MSG.GetSentence("vpackAlreadyUnlocked"), MSGcolor.red);
                return;
            }
            else
            {
                graph.OnUnlockStarted();
            }
        }

        #endregion
    }
}
