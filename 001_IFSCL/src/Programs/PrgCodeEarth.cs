/*
 * Runs a Generic_PrgCodeKey program that also tracks whether a first load has completed. The flag
 * is set through ProgramsBridge or from a save, and is passed to the graph each time the window
 * starts opening. Only warriors whose materKeyMissing is true are accepted as targets. A bridge
 * check validates the devirt step in a fixed order, and a save restores the flag, target and
 * launch state.
 */
using DG.Tweening;
using IFSCL.AbstractWorld;
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.Save;
using UnityEngine;
using StringBuilder = System.Text.StringBuilder;

namespace IFSCL.Programs
{
    public class PrgCodeEarth : Generic_PrgCodeKey<FCodeEarthPrefab>
    {
        /// <summary>
        /// Read by the graph on open and by the bridge; SetFirstLoadCompleted also hides an open
        /// loading window.
        /// </summary>
        public bool firstLoadCompleted = false;

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
        static void RegisterProgramsBridge()
        {
            ProgramsBridge.codeEarthSetFirstLoadCompletedSC = (_v) => ProgramsF.GetA_SC<PrgCodeEarth>().SetFirstLoadCompleted(_v);
            // The checks run in order: open, first loading done, target set, launched. Each prints
            // its own message and returns false, so only the first failure shows; for example, a
            // closed window with no target prints only the not-opened message.
            ProgramsBridge.earthCodeDevirtValidateSC = () =>
            {
                PrgCodeEarth code = ProgramsF.GetA_SC<PrgCodeEarth>();
                if (!code.IsOpen(true))
                {
                    code.PrintNotOpened(MSGcolor.normal);
                    return false;
                }
                if (code.graph.IsFirstLoadingRequired() == true)
                {
                    code.PrintSentence("firstLoadingRequired", MSGcolor.warn);
                    return false;
                }
                if (code.graph.target == CharacterBase.None)
                {
                    code.PrintState("targetMissing", MSGcolor.warn);
                    return false;
                }
                if (code.graph.launched == false)
                {
                    code.PrintState("notLaunched", MSGcolor.warn);
                    return false;
                }
                return true;
            };
            ProgramsBridge.codeEarthTargetSC = () => ProgramsF.GetA_SC<PrgCodeEarth>().graph.target;
            ProgramsBridge.codeEarthIsOpenSC = () => ProgramsF.GetA_SC<PrgCodeEarth>().IsOpen(false);
            ProgramsBridge.codeEarthFirstLoadCompletedSC = () => ProgramsF.GetA_SC<PrgCodeEarth>().firstLoadCompleted;
        }

        public override void OnOpenStarted(bool direct)
        {
            graph.OnPrefabOpenStarted(firstLoadCompleted);
        }

        public override bool IsTargetAcceptable(LyokoGuerrier _lg)
        {
            // Rejects warriors whose materKeyMissing is false, and prints the anomaly text with
            // [NAME] replaced by the translated name.
            if (_lg.virtualProtocols.materKeyMissing == false)
            {
                PrintText(MSG.GetAnomaly("artificialMaterKeyNotRequired").Replace("[NAME]", _lg.nomTraduit), MSGcolor.warn, ReadmeCat.missingKey);
                return false;
            }
            return true;
        }



        public void SetFirstLoadCompleted(bool onOff)
        {
            firstLoadCompleted = onOff;
            // The mini loading window is hidden only when the program is open and that window is
            // active.
            if (IsOpen(false) && graph.miniLoadingWindow.gameObject.activeSelf)
                graph.miniLoadingWindow.Hide(true, true);
        }

        public override void Load_Param_FromSavegame(ProgramsFData data)
        {
            if (data == null)
                return;
            // The flag is restored first. The target is set only when the stored character is not
            // None, and Launch(true) runs only if the save marks it launched.
            firstLoadCompleted = data.codeEarthFirstLoadComplete;
            if ((CharacterBase)data.codeEarthTarget != CharacterBase.None)
                SetTarget(LyokoGuerrier.GetByCharacter((CharacterBase)data.codeEarthTarget), true);
            if (data.codeEarthLaunched)
                graph.Launch(true);
        }
    }
}
