/*
 * Handles "monoscan" on PrgMonoscan. It returns false when the word differs, the closest OS is
 * onlyEquipment, or the program is not installed for codeLyoko. Otherwise it passes the arguments
 * to the inherited HandleScanArgs after OnCmd_MinMax.
 */
using IFSCL;
using IFSCL.Database;
using IFSCL.Programs;
using IFSCL.RealWorld;
using IFSCL.UI;
using IFSCL.VirtualWorld;
using System;
using System.Linq;
using UnityEngine;

namespace IFSCL {
    public class PrgMonoscanCMD : GenericPrgTowerScanCMD {
        static readonly string[] cmdNames = new string[] {
                "monoscan"
        };

        public static bool CheckCMD(CmdContext c) {
            if (!cmdNames.Contains(c.cutDebut)) {
                return false;
            }

            if (Pupitre.GetClosestOs() == OSTarget.onlyEquipment) {
                return false;
            }

            if (!ProgramsF.CheckInstall<PrgMonoscan>(OSTarget.codeLyoko)) {
                return false;
            }

            // When UseRemoteCheckOrigin reports false, the command is consumed without running, so
            // no other handler gets it.
            if (!ProgramsF.UseRemoteCheckOrigin<PrgMonoscan>(OSTarget.codeLyoko)) {
                return true;
            }

            var action = ProgramsF.GetA_SC<PrgMonoscan>();

            if (action.OnCmd_MinMax(c.cutValeur0, c.Len)) {
                return true;
            }

            return HandleScanArgs(action, c.Len, c.cutValeur0, c.cutValeur1_isINT, c.cutValeurX1, c.cutValeur2);
        }
    }
}
