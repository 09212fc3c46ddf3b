/*
 * Handles the "magent" terminal command for the multiagent program. The min/max and stop
 * subcommands work whatever the CD player has selected. Every other form requires that selection
 * to be a world patch or one of the three zone sample types; otherwise only an anomaly is
 * reported. A bare command records the selected content as the source and opens or closes the
 * window. The etransf, escan and evirt subcommands need the window open and check
 * VarG.otherData.transferPtcModeVirtual: etransf and evirt run only when it is true, escan only
 * when it is false, and the same anomaly is reported otherwise.
 */
using IFSCL.RealWorld;
using UnityEngine;

namespace IFSCL.Programs
{
    public static class PrgMultiagentCMD
    {
        public static bool CheckCMDmultiple(CmdContext c)
        {
            var cmdValues = c.cmdValues;
            string cutDebut = c.cutDebut;
            string cutValeur0 = c.cutValeur0;

            if (cutDebut != "magent") return false;

            PrgMultiagent pta = ProgramsF.GetA_SC<PrgMultiagent>();
            // The selection is read from the CD player belonging to the OS currently in use.
            var cdContentScannedType = ProgramsF.GetAByOS<PrgCdPlayer>(Pupitre.GetCurrentlyUsedOS()).graph.selectedType;
            
            // Min/max is only considered for two-word commands, unlike the other handlers, which
            // pass any length.
            if (cmdValues.Length == 2 && pta.OnCmd_MinMax(cutValeur0, cmdValues.Length)) return true;

            if (cmdValues.Length == 2 && cutValeur0 == "stop") { pta.OnCmd_Stop(); return true; }

            if (cdContentScannedType != CdContentType.WorldPatch 
                && cdContentScannedType != CdContentType.ZoneSampleReplika 
                && cdContentScannedType != CdContentType.ZoneSampleSector
                && cdContentScannedType != CdContentType.ZoneSampleSingle
            )
            {
                pta.CompAnomalyQuery(AnomalyString.MAGENT_ANYZONE); return true;
            }
            
            // The source is set before ExecuteOrClose, so the window that opens works from the CD
            // content selected at this moment.
            if(cmdValues.Length == 1) { pta.SetMultiAgentSource(cdContentScannedType); pta.ExecuteOrClose(); return true; }

            if (cmdValues.Length == 2)
            {
                if (pta.IsOpen(true))
                {
                    switch (cutValeur0)
                    {
                        case "etransf": case "etransfer":
                            if (!VarG.otherData.transferPtcModeVirtual) pta.CompAnomaly(AnomalyString.MAGENT_NOT_ON_VIRCO);
                            else pta.OnCmd_Transfer();
                            return true;
                        case "escan":
                            if (VarG.otherData.transferPtcModeVirtual) pta.CompAnomaly(AnomalyString.MAGENT_NOT_ON_VIRCO);
                            else pta.OnCmd_Scan();
                            return true;
                        case "evirt":
                            if (!VarG.otherData.transferPtcModeVirtual) pta.CompAnomaly(AnomalyString.MAGENT_NOT_ON_VIRCO);
                            else pta.OnCmd_Virt();
                            return true;
                        case "demater":
                            // "demater" only prints a sentence; no agent action is started.
                            pta.CompAnomalySentence("agentDematerAutomatically");
                            return true;
                    }
                }
                else { pta.PrintNotOpened(); return true; }
            }
            
            // Reached for an unknown subcommand while open, or for three or more words.
            return false;
        }
    }
}
