/*
 * Runs a multi-agent program window through a fixed chain of states held on graph.state, where
 * each command only works from the state the step before it leaves. Transfer only works from none,
 * Scan only from transfered, and Virt only from scanned. The scanner returns through
 * OnCompleteScannerIndiv to reach scanned, or through OnCancelScannerIndiv to go back to
 * transfered. The source content type must be set before the window opens, either by
 * SetMultiAgentSource or by the save pre-open load, because OnOpenStarted picks the energy cost
 * from it. Closing gives the energy back and clears the source. A save restore sets the state
 * before the open, OnOpenStarted wipes it, and Load_Param_FromSavegame then applies it again.
 */
using IFSCL.RealWorld;
using IFSCL.Save;
using UnityEngine;
using static IFSCL.MSG;

namespace IFSCL.Programs
{
    public class PrgMultiagent : ProgramsF<FMultiagentPrefab>
    {
        /// <summary>
        /// The content type this window works on. It picks the energy cost in OnOpenStarted, is
        /// shown as source text and in messages, and goes back to default in OnCloseFinished.
        /// </summary>
        public CdContentType multiAgentSource;

        #region config

        public override void OnGraphCreated()
        {
            // Graph created (by open or by save restoration):
            energyProfile = new EnergieNeeder(DepensesEnergetiques.antiXana_mk13, 0, "");
        }
        #endregion

        #region runtime

        public void SetMultiAgentSource(CdContentType _multiAgentSource)
        {
            // Called before OnOpenStarted, needed for save restore
            multiAgentSource = _multiAgentSource;
        }

        /// <summary>
        /// Resets the state and propagation flag on every open, so a save restore has to set them
        /// again afterwards (Load_Param_FromSavegame does), and picks the energy cost from
        /// the source set beforehand.
        /// </summary>
        public override void OnOpenStarted(bool direct)
        {
            graph.isPropagating = false;
            graph.state = MultiAgentState.none;
            switch (multiAgentSource)
            {
                case CdContentType.marabounta:
                    energyProfile = new EnergieNeeder(DepensesEnergetiques.marabounta, 0, "");
                    break;
                case CdContentType.antiXana_proto:
                    energyProfile = new EnergieNeeder(DepensesEnergetiques.antiXana_proto, 0, "");
                    break;
                case CdContentType.antiXana_mk2:
                    energyProfile = new EnergieNeeder(DepensesEnergetiques.antiXana_mk2, 0, "");
                    break;
                case CdContentType.antiXana_mk13:
                    // Of the four sources, only the mk13 one also sets a required configuration on
                    // SupercCircuitsManager before taking its energy cost.
                    SupercCircuitsManager.Instance.SetRequiredConfig(SupercCircuitsManager.Instance.config_sc_antiXanaMk13);
                    energyProfile = new EnergieNeeder(DepensesEnergetiques.antiXana_mk13, 0, "");
                    break;
                default:
                    // An unmatched source, such as default after a close with no new
                    // SetMultiAgentSource, only logs; energyProfile keeps whatever value it held
                    // before.
                    MSG.AffCriticalInfo("couldn't find multiAgentSource data " + multiAgentSource.ToString());
                    break;
            }
        }

        public override void OnOpenFinished(bool direct)
        {
            graph.SetSourceTXT(multiAgentSource.ToString());
            // Opening ends by running the execute command straight away.
            OnCmd_Exe();
        }

        public override void OnCloseStarted(bool direct)
        {
            energyProfile.GiveBackEnergy(true);
        }

        public override void OnCloseFinished()
        {
            // After this, the next open needs SetMultiAgentSource or a save load first, or
            // OnOpenStarted falls to its default case.
            multiAgentSource = default;
        }

        public void OnCmd_Transfer()
        {
            // Any state past none ignores the transfer command without a message, so a second
            // transfer can't start while one is under way.
            if (graph.state != MultiAgentState.none)
            {
                return;
            }

            graph.code.gameObject.SetActive(true);

            // When calibration must be confirmed, no energy is asked for. The window shows its
            // issue visuals and opens the status program instead.
            if (PrgScStatus.IsConfirmCalibrationRequired())
            {
                PrintText(GetState("circuitsRecalibrationX").Replace("[X]", GetWord("required")), MSGcolor.red);
                ProgramsF.GetA_SC<PrgScStatus>().OpenWin();
                graph.sourceIssue.SetActive(true);
                graph.code.color = graph.codeColorIssue;
                graph.chargePurple.SetActive(false);
                return;
            }

            // The graph transfer only starts when the energy request succeeds.
            if (AskForEnergyAndSEND())
            {
                graph.CallTransfer();
            }
        }

        public void OnCmd_Scan()
        {
            if (graph.state != MultiAgentState.transfered)
            {
                PrintSentence("entityTransferRequired");
                return;
            }

            // Scanning is set before the scanner launches, so OnCmd_Scan can't start it twice; the
            // scanner's complete or cancel callback moves the state on.
            graph.state = MultiAgentState.scanning;
            PushFront();
            // Linking this program to the scanner is what routes its complete and cancel callbacks
            // back here.
            PrgScannerIndiv.GetSpecific(ScannerIndivType.scanMultiAgent, OSTarget.sc).graph.SetPrgLink(this);
            PrgScannerIndiv.GetSpecific(ScannerIndivType.scanMultiAgent, OSTarget.sc).Execution(true);
        }


        public override void OnCompleteScannerIndiv()
        {
            graph.state = MultiAgentState.scanned;
            PrintText(GetSentence("entityXScanned").Replace("[X]", multiAgentSource.ToString()), MSGcolor.vert);
        }


        public override void OnCancelScannerIndiv()
        {
            // Cancelling goes back to transfered, so the scan can be started again.
            graph.state = MultiAgentState.transfered;
        }

        public void OnCmd_Virt()
        {
            if (graph.state != MultiAgentState.scanned)
            {
                PrintSentence("entityScanRequired");
                return;
            }

            graph.state = MultiAgentState.virt;
            PrintText(GetSentence("entityXVirtualized").Replace("[X]", multiAgentSource.ToString()));

            // Propagation runs after virt; a save taken in virt without propagation loads back as
            // scanned.
            graph.StartPropagate();
        }

        #endregion

        #region save
        /// <summary>
        /// Runs before OnOpenStarted; the state set here is then reset by it and set again in
        /// Load_Param_FromSavegame.
        /// </summary>
        public override void Load_Param_FromSavegame_PRE_OPEN(ProgramsFData data)
        {
            base.Load_Param_FromSavegame_PRE_OPEN(data);
            // The saved ints are cast back to the enums; OnOpenStarted resets state and
            // isPropagating right after this.
            multiAgentSource = (CdContentType)data.multiAgentSource;
            graph.state = (MultiAgentState)data.multiAgentState;
            graph.isPropagating = data.multiAgentPropagating;
        }


        public override void Load_Param_FromSavegame(ProgramsFData data)
        {
            base.Load_Param_FromSavegame(data);
            // Applies the state again after OnOpenStarted has reset it to none and false.
            graph.state = (MultiAgentState)data.multiAgentState;
            graph.isPropagating = data.multiAgentPropagating;
            // A transfer or a propagation still running at the save is not resumed, so it falls
            // back to the step before it, which can be taken again.
            if (graph.state == MultiAgentState.transfering)
            {
                graph.state = MultiAgentState.none;
            }
            else if (graph.state == MultiAgentState.virt && !graph.isPropagating)
            {
                graph.state = MultiAgentState.scanned;
            }
        }
        #endregion
    }
}
