/*
 * Runs a Generic_PrgCodeKey program that accepts only Xanafied warriors. It pairs a CountdownUnit,
 * whose completion and stop go to the graph, with a reuse timer. The ProgramsBridge devirt check
 * passes only when the window is open, the given character is the target and the reuse timer is
 * not running. A date change refreshes the content only while the window is open. A restart
 * deactivates the timer, and a save restores the timer, target and running state.
 */
using System;
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.Save;
using UnityEngine;

namespace IFSCL.Programs
{
    public class PrgCodeLiberator : Generic_PrgCodeKey<FCodeLiberatorPrefab>
    {
        /// <summary>
        /// Created in OnAllPrgCreated only while null, so repeated calls do not create a second
        /// unit.
        /// </summary>
        public CountdownUnit CU_Base;
        /// <summary>
        /// While this timer is RUNNING, the bridge devirt check returns false whatever the target.
        /// </summary>
        public TimeUnitDateManager time_TillReuse = new TimeUnitDateManager(RttpResponse.Generic);


        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
        static void RegisterProgramsBridge()
        {
            // All three conditions must hold: open via IsOpen(true), the target equal to _chara,
            // and the reuse timer not running.
            ProgramsBridge.codeLiberatorDevirtCheckSC = (_chara) => { var lib = ProgramsF.GetA_SC<PrgCodeLiberator>(); return lib.IsOpen(true) && lib.graph.target == _chara && lib.time_TillReuse.IsRUNNING() == false; };
            ProgramsBridge.codeLiberatorRefreshOnDateChangeSC = () => { var lib = ProgramsF.GetA_SC<PrgCodeLiberator>(); if (lib.IsOpen(false)) lib.graph.UpdateContent(); };
        }

        public override void OnGraphCreated()
        {
            // Replaces energyProfile when the graph is created, using the codeLiberator spending
            // entry and the window title.
            energyProfile = new EnergieNeeder(DepensesEnergetiques.codeLiberator, 0, MSG.GetWindowTitleName(ProgramConfigName.CodeLiberator));
        }

        public override bool IsTargetAcceptable(LyokoGuerrier _lg)
        {
            // Any control status other than Xanafied is rejected, with [X] in the anomaly text
            // replaced by the definitiveXanafication word.
            if (_lg.controle != XanaControlStatus.Xanafied)
            {
                PrintText(IFSCL.MSG.GetAnomaly(AnomalyString.LibCode_XanafyionIncompatible).Replace("[X]", MSG.GetWord("definitiveXanafication")), MSGcolor.warn, ReadmeCat.none);
                return false;
            }
            return true;
        }


        public override void OnAllPrgCreated()
        {
            if (CU_Base == null)
            {
                // The callbacks forward countdown completion and stop to the graph, and the
                // graph's CU_Display is attached as a dynamic display.
                CU_Base = CountdownUnit.CreateNew("codeLiberator", () => graph.OnCUCompleted(), () => graph.OnCUStopped());
                CU_Base.AddDynamicDisplay(graph.CU_Display);
            }
        }
        public override void Raz_FromRestart()
        {
            time_TillReuse.DESACTIVER();
        }
        public override void Load_Param_FromSavegame(ProgramsFData data)
        {
            if (data == null)
                return;
            // The timer is loaded before the null-target check. The target is set only when the
            // stored character is not None, and Launch(true) runs only if the save marks it
            // running.
            time_TillReuse.LoadFrom_Savegame(data.timeCodeLiberator);
            if ((CharacterBase)data.codeLiberatorTarget != CharacterBase.None)
                SetTarget(LyokoGuerrier.GetByCharacter((CharacterBase)data.codeLiberatorTarget), true);
            if (data.codeLiberatorRunning)
                graph.Launch(true);
        }
    }
}
