/*
 * Holds a pending MasterCodeAction that callers set through SetupBeforeAnyExecute before opening
 * the window. The exe command starts code checking in the graph with OnSuccess as the callback. On
 * success, the blue action runs ExecutionBlue on the PUPITRE Fenleren program. The action returns
 * to none when closing finishes and on restart, so it lasts one session. Saved games restore both
 * the action and the glyph in each graph entry.
 */
using UnityEngine;
using static IFSCL.RealWorld.PmCmdMaster;
using static IFSCL.Programs.FMasterCodeSolverPrefab;
using static StunForceV20;
using static IFSCL.AbstractWorld.Overlord;
using RTLTMPro;
using IFSCL.Save;

namespace IFSCL.Programs
{
    public class PrgMasterCodeSolver : ProgramsF<FMasterCodeSolverPrefab>
    {
        public MasterCodeAction masterCodeAction;

        public enum MasterCodeAction
        {
            none,
            blue
        }


        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
        static void RegisterProgramsBridge()
        {
            // Exposes the SC instance's CanTimeSkip through ProgramsBridge, registered before any
            // scene loads.
            ProgramsBridge.masterCodeSolverCanTimeSkipSC = () => { return GetA_SC<PrgMasterCodeSolver>().CanTimeSkip(); };
        }

        public override void Raz_FromRestart()
        {
            masterCodeAction = MasterCodeAction.none;
        }

        public bool CanTimeSkip()
        {
            // A time skip is allowed when no research is running or the window is closed. A
            // research left on a closed window does not block it.
            return graph.isResearching == false || !IsOpen();
        }

        public override void OnCmd_Exe()
        {
            graph.StartCheckingCode(OnSuccess);
        }

        public void OnSuccess()
        {
            Debug.Log("OnSuccess " + masterCodeAction.ToString());

            // Any other action, none included, makes success only log.
            if (masterCodeAction == MasterCodeAction.blue)
            {
                GetAByOS<PrgFenleren>(OSTarget.PUPITRE).ExecutionBlue();
            }
        }

        public override void OnCmd_Reset()
        {
            graph.RAZ();
        }

        public void OnCmd_Erase()
        {
            graph.EraseLatest();
        }

        public void SearchGlyph(int cutValeurX0)
        {
            graph.StartGlyphSearch(cutValeurX0);
        }

        public override void OnCloseStarted(bool direct = false)
        {

        }

        public override void OnCloseFinished()
        {
            masterCodeAction = MasterCodeAction.none;
        }

        public void SetupBeforeAnyExecute(MasterCodeAction m)
        {
            masterCodeAction = m;
        }


        public override void Execution(bool _withErrorMessage = true, bool _direct = false)
        {
            // Any status other than closed prints the already-opened message instead of opening
            // again.
            if (etat == OpenCloseStatus.closed)
            {
                OpenWin(_withErrorMessage, _direct);
            }
            else
            {
                PrintAlreadyOpened();
            }
        }


        public override void Load_Param_FromSavegame(ProgramsFData data)
        {
            // The saved integer is cast straight to MasterCodeAction.
            masterCodeAction = (MasterCodeAction)data.mcAction;

            int ind = 0;
            // Glyphs are restored by position: the n-th graph entry takes enteredGlyphs[n]. The
            // saved array needs at least as many values as glyphEntries has entries.
            foreach (GlyphEntry v in graph.glyphEntries)
            {
                v.Set((CodeGlyphType)data.enteredGlyphs[ind]);
                ind++;
            }
            // The text is refreshed once, after every entry is set.
            graph.UpdateTXT(false, false);
        }
    }
}
