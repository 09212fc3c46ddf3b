/*
 * Fills the ProgramsBridge delegates, pointing each one at the reset, restart or close routine of
 * a program or UI type in this namespace, so other code can trigger those resets through the
 * bridge fields. Most entries forward to static methods. The SC-suffixed entries look the program
 * up through ProgramsF each time they are invoked, using either the GetA_SC instance or the one
 * bound to the monitor OS target. Those lookups therefore reflect the programs present when a
 * reset runs, not those present at startup.
 */
using UnityEngine;

namespace IFSCL.Programs {

    public static class RazBridgeRegistrar {
        /// <summary>
        /// BeforeSceneLoad sets the delegates before any scene object can invoke them.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        private static void RegisterProgramsBridge() {
            ProgramsBridge.programsRazTimerReOpen = () => { ProgramsF.RazTimerReOpen(); };
            // Entries that take a parameter pass it through unchanged. The same holds for
            // transferBarRaz, virtualShellRazAll, telephoneRazAll and combatRazAll.
            ProgramsBridge.scannersKillBarreVirtSC = (_id) => { ProgramsF.GetA_SC<PrgScanners>().KillBarreVirt(_id); };
            ProgramsBridge.transitionOnRAZlistsSC = () => { ProgramsF.GetA_SC<PrgTransition>().OnRAZlists(); };
            ProgramsBridge.transitionOnRAZscannersSC = () => { ProgramsF.GetA_SC<PrgTransition>().OnRAZscanners(); };
            ProgramsBridge.globalMapLocationTargetRazFromRestart = () => { GlobalMapLocationTarget.Raz_FromRestart(); };
            // Skips the reset when no KernelUpdater instance exists.
            ProgramsBridge.kernelUpdaterRazFromRestart = () => { if (KernelUpdater.instance != null) KernelUpdater.instance.RAZ_FromRestart(); };
            ProgramsBridge.pausableVideoRazFromRestart = () => { PausableVideoPlayer.RAZ_FromRestart(); };
            // On restart, auto scan is enabled on the monitor without a message.
            ProgramsBridge.superscanSetupAutoScanSC = () => { PrgSuperscan.SetupAutoScan(_activer: true, _withMessage: false, _osTarget: OSTarget.re_monitor); };
            ProgramsBridge.comCardRazAllFromRestart = () => { PrgComCard.RazAll_FromRestart(); };
            ProgramsBridge.comCardRazLock = () => { PrgComCard.RazLock(); };
            ProgramsBridge.scannerIndivRazAllFromRestart = () => { PrgScannerIndiv.RazAll_FromRestart(); };
            ProgramsBridge.transferBarRaz = (_r) => { TransferBar.Raz(_r); };
            ProgramsBridge.resolveRazAll = () => { PrgResolve.RazALL(); };
            ProgramsBridge.folderRazAll = () => { PrgFolder.RazALL(); };
            ProgramsBridge.pictureViewerRazAll = () => { PrgPictureViewer.RazALL(); };
            ProgramsBridge.virtualShellRazAll = (_b) => { PrgVirtualShell.RazALL(_b); };
            ProgramsBridge.telephoneRazAll = (_b) => { PrgTelephone.RazALL(_b); };
            ProgramsBridge.fenetreRazAll = () => { Fenetre.RazALL(); };
            ProgramsBridge.anomalyRazAll = () => { PrgAnomaly.RazALL(); };
            ProgramsBridge.warningRazAll = () => { PrgWarning.RazALL(); };
            ProgramsBridge.overvehiculeRazAll = () => { PrgOvervehicule.RazALL(); };
            ProgramsBridge.fScanCardPrefabRazAll = () => { FScanCardPrefab.RazALL(); };
            ProgramsBridge.fComCardPrefabRazAll = () => { FComCardPrefab.RazALL(); };
            ProgramsBridge.scanCardRazListe = () => { PrgScanCard.RazListe(); };
            ProgramsBridge.fResolvePrefabRazAll = () => { FResolvePrefab.RazALL(); };
            ProgramsBridge.fAnomalyPrefabRazAll = () => { FAnomalyPrefab.RazALL(); };
            ProgramsBridge.fWarningPrefabRazAll = () => { FWarningPrefab.RazALL(); };
            ProgramsBridge.diffVirtRaz = () => { DiffVirtManager.Raz(); };
            ProgramsBridge.combatRazAll = (_b) => { PrgCombat.RazALL(_b); };
            ProgramsBridge.gestionnaireProceduresRazAll = () => { GestionnaireProcedures.RazALL(); };
            ProgramsBridge.portraitPhoneLocRazFromRestart = () => { PortraitPhoneLoc.Raz_FromRestart(); };
            ProgramsBridge.fenlerenRazFromRestart = () => { FenlerenCore.RAZ_FromRestart(); };
            ProgramsBridge.programsFRPRazFromRestart = () => { ProgramsFRP.Raz_FromRestart(); };
            ProgramsBridge.lightSyncFeedbackRazFromRestart = () => { LightSyncFeedback.RAZ_FromRestart(); };
            ProgramsBridge.scannerHealthPanelRazFromRestart = () => { ScannerHealthPanel.Raz_FromRestart(); };
            // Entries looked up by OSTarget.re_monitor reset only the instance bound to the
            // monitor; instances on other targets are untouched by them.
            ProgramsBridge.carthageCoreStatusRazFromFenlerenSC = () => { ProgramsF.GetAByOS<PrgCarthageCoreStatus>(OSTarget.re_monitor).Raz_FromFenleren(); };
            ProgramsBridge.carthageTunnelRazFromRestartSC = () => { ProgramsF.GetAByOS<PrgCarthageTunnel>(OSTarget.re_monitor).Raz_FromRestart(); };
            ProgramsBridge.rebootRazFromFenlerenSC = () => { ProgramsF.GetAByOS<PrgReboot>(OSTarget.re_monitor).Raz_FromFenleren(); };
            ProgramsBridge.megascanRazFromFenlerenSC = () => { ProgramsF.GetAByOS<PrgMegascan>(OSTarget.re_monitor).Raz_FromFenleren(); };
            ProgramsBridge.carthageTransporterRazFromRestartSC = () => { ProgramsF.GetAByOS<PrgCarthageTransporter>(OSTarget.re_monitor).Raz_FromRestart(); };
            ProgramsBridge.virtualCloningRazFromRestartSC = () => { ProgramsF.GetAByOS<PrgVirtualCloning>(OSTarget.re_monitor).Raz_FromRestart(); };
            // Walks Fenetre.liste by index up to the count read before the loop, calling
            // Suppression(true) on each window's Fenetre component.
            ProgramsBridge.fenetreCloseAllDirectly = () => {
                int fenetreCount = Fenetre.liste.Count;
                for (int i = 0; i < fenetreCount; i++) {
                    Fenetre.liste[i].GetComponent<Fenetre>().Suppression(true);
                }
            };
        }
    }
}
