/*
 * Manages a factory-plan window built around the shared ReplikaFactoryPlan3D camera: opening shows
 * the camera and sets up the plans, and closing hides it. Other code reaches the window through
 * ProgramsBridge delegates. Each delegate fetches the instance through GetA_SC when it is called
 * and forwards to it or its graph, casting loosely typed arguments to ReplikaFactoryTerminalLink
 * or ReplikaFactoryElement. Skid undocking and the closing of a replika shell close the window,
 * damage changes refresh its counters, and the title shows the current factory level.
 */
using IFSCL;
using IFSCL.AbstractWorld;
using IFSCL.UI;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs {
    public class PrgReplikaFactoryPlan : ProgramsF<FReplikaFactoryPlanPrefab> {

        /// <summary>
        /// Registered after assemblies load and before any scene. An argument of the wrong type in
        /// the casting delegates throws InvalidCastException when called.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
        static void RegisterProgramsBridge() {
            ProgramsBridge.replikaFactoryPlanOnCountdownCompleteSC = () =>          GetA_SC<PrgReplikaFactoryPlan>(false).graph.OnCountdownComplete();
            ProgramsBridge.replikaFactoryPlanOnCountdownStopSC =     () =>          GetA_SC<PrgReplikaFactoryPlan>(false).graph.OnCountdownStop();
            ProgramsBridge.replikaFactoryPlanOnCountdownLaunchSC =   () =>          GetA_SC<PrgReplikaFactoryPlan>(false).graph.OnCountdownLaunch();
            ProgramsBridge.replikaFactoryPlanAddDoorsSealedDisplay = (_cu) =>       _cu.AddDynamicDisplay(GetA_SC<PrgReplikaFactoryPlan>(false).graph.CU_DisplayDoorsSealed);
            ProgramsBridge.replikaFactoryPlanSetCountdownReady =     (_cu, _sec) => GetA_SC<PrgReplikaFactoryPlan>(false).graph.SetCountdownReady(_cu, _sec);
            ProgramsBridge.replikaFactoryPlanOnSkidUndockSC =        () =>          GetA_SC<PrgReplikaFactoryPlan>(false).OnSkidUndock();
            ProgramsBridge.replikaFactoryPlanOnDamageStateChanged =  () =>          GetA_SC<PrgReplikaFactoryPlan>(false).OnFactoryElement_DamageStateChanged();
            ProgramsBridge.replikaFactoryPlanDrawDoorsPathsFromTerminal = (_terminal) => GetA_SC<PrgReplikaFactoryPlan>(false).graph.targetArray.DrawDoorsPathsFromTerminal((ReplikaFactoryTerminalLink)_terminal);
            ProgramsBridge.replikaFactoryPlanUpdateSelectableTargets =    () => GetA_SC<PrgReplikaFactoryPlan>(false).graph.targetArray.UpdateSelectableTargets();
            ProgramsBridge.replikaFactoryPlanCurrentLevel =       () =>    GetA_SC<PrgReplikaFactoryPlan>(false).graph.currentFactoryLevel;
            ProgramsBridge.replikaFactoryPlanContentIsOver =      () =>    GetA_SC<PrgReplikaFactoryPlan>(false).graph.GetContentOverCheck().isOver;
            ProgramsBridge.replikaFactoryPlanInfoDescriptorDisplay =      (_e) => GetA_SC<PrgReplikaFactoryPlan>(false).graph.infoDescriptor.Display((ReplikaFactoryElement)_e, true);
            ProgramsBridge.replikaFactoryPlanTryScrollPlan =      (_lvl) => GetA_SC<PrgReplikaFactoryPlan>(false).graph.TryScrollPlan(_lvl, true);
            ProgramsBridge.replikaFactoryPlanUpdateCounters =     () =>    GetA_SC<PrgReplikaFactoryPlan>(false).graph.UpdateCounters();
            ProgramsBridge.replikaFactoryPlanOnGroupLeaderLevelChanged = () => GetA_SC<PrgReplikaFactoryPlan>(false).graph.OnGroupLeaderLevelChanged();
            ProgramsBridge.replikaFactoryPlanOnPanBreakFollow =   () =>    GetA_SC<PrgReplikaFactoryPlan>(false).OnPanBreakFollow();
            ProgramsBridge.replikaFactoryPlanContentOverCheckView = () =>  GetA_SC<PrgReplikaFactoryPlan>(false).graph.GetContentOverCheck();
        }

        /// <summary>
        /// Taken from the ReplikaFactoryPlan3D singleton in OnGraphCreated; the open, close,
        /// camera-lock and search methods all use it.
        /// </summary>
        public ReplikaFactoryPlan3D cam3D;

        public override void OnGraphCreated() {
            cam3D = ReplikaFactoryPlan3D.instance;
            graph.CU_DisplayDoorsSealed.Setup(this);
        }

        /// <summary>
        /// Ignored while the window is closed, and only a replika shell closes it.
        /// </summary>
        public void OnVirtualShellClosed(bool isReplika) {
            if (!IsOpen(false)) return;

            if (isReplika)
                CloseWin(false);
        }

        public void OnPanBreakFollow() {
        }

        /// <summary>
        /// Any damage-state change of a factory element only refreshes the graph counters.
        /// </summary>
        public void OnFactoryElement_DamageStateChanged() {
            graph.UpdateCounters();
        }

        public void OnSkidUndock() {
            CloseWin(false);
        }

        /// <summary>
        /// Uses the UnityEngine.Object truth test, so nothing happens when rtsCam is missing or
        /// destroyed. Locking disables the mouse and unlocking enables it.
        /// </summary>
        public override void LockCamControl(bool a) {
            if (cam3D.rtsCam)
                cam3D.SetMouseEnable(!a);
        }

        /// <summary>
        /// A reduced window shows just the level number after the separator. A full window shows
        /// the "displayLevel" word with [X] replaced, e.g. level 3 gives that word with 3 in place
        /// of [X].
        /// </summary>
        public override string GetDynamicTitleName() {
            if (IsTailleReduite()) {
                return GetFenetre_TranslatedName() + VarG.twoPoints + graph.currentFactoryLevel.ToString();
            } else {
                return GetFenetre_TranslatedName() + VarG.twoPoints + MSG.GetWord("displayLevel").Replace("[X]", graph.currentFactoryLevel.ToString());
            }
        }

        public override Camera3D_Manager GetCam3D() {
            return cam3D;
        }

        public override void OnOpenStarted(bool direct) {
            cam3D.Show(true);
            graph.SetupPlans();
        }

        public override void OnCloseFinished() {
            cam3D.Hide(false);
        }

        /// <summary>
        /// The camera follows the first element found for the type; when none is found, only the
        /// two log lines are printed.
        /// </summary>
        public void SearchElement(ElementTypes _et) {
            
            PrintText("searchLoop started: " + _et.ToString());

            var ReplikaElement = ReplikaFactoryAsset.instance.GetElementByType(_et, -99);

            if (ReplikaElement)
                cam3D.rtsCam.Follow(ReplikaElement.transform);

            PrintText("searchLoop ended: " + _et.ToString());
        }

        /// <summary>
        /// Opens only from the unloaded state; any other state prints the already-opened message
        /// instead.
        /// </summary>
        public override void Execution(bool _withErrorMessage = true, bool _direct = false) {
            if (etat == OpenCloseStatus.unloaded)
                OpenWin(_withErrorMessage, _direct);
            else
                PrintAlreadyOpened();
        }
    }
}
