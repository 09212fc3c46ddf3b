/*
 * Handles the build code whiteboard's console commands on the PDM and SDM consoles. OnCmd_Basic
 * handles the plain forms, given a flag that is set only outside the editor in IFSCL mode and a
 * callback that shows an impossible popup. After Continue, one argument naming a zone-type sector
 * selects that sector on the whiteboard.
 */
using UnityEngine;
using IFSCL.VirtualWorld;
using IFSCL.RealWorld;

namespace IFSCL.Programs
{
    public static class PrgWhiteboardCMD
    {
        #region CMD
        static readonly string[] cmdNames = new string[] { "buildcode", "buildcodes" };
        public static bool CheckCMD(CmdContext c)
        {
            if (!((Pupitre.GetCurrentlyUsedOS() == OSTarget.PDM)
                || (Pupitre.GetCurrentlyUsedOS() == OSTarget.SDM)))
            {
                return false;
            }

            var prg = ProgramsF.GetA_SC<PrgWhiteboard>(false);

            CmdState cmdState = prg.OnCmd_Basic(cmdNames, c.cutDebut, c.cutValeur0, c.Len, !Application.isEditor && VarG.gameMode == GameMode.IFSCL, delegate
            {
                UI.PopupManager.DisplayImpossible(UI.TypePopup.WhiteboardBuildCodeImpossible);
            });
            switch (cmdState)
            {
                case CmdState.False: return false;
                case CmdState.True: return true;
                case CmdState.Continue: break;
            }

            if (c.Len == 2)
            {

                // Any other single argument, including a sector that is not a zone, prints the
                // incorrect message; both outcomes consume the command.
                if (Territoire.IsATerritoire(c.cutValeur0) && Territoire.GetByName(c.cutValeur0).tType == TerritoireType.Zone)
                {
                    // The selection goes to the whiteboard that took the basic command above.
                    prg.SelectSector(Territoire.GetByName(c.cutValeur0));
                }
                else
                {
                    MSG.PrintIncorrect();
                }
                return true;
            }
            return false;
        }
        #endregion
    }
}
