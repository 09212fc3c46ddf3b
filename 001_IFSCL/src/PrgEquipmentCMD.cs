/*
 * Copies the current OS and the parsed command fields into locals and returns false in every case,
 * so any command passes on to the next handler.
 */
using IFSCL;
using IFSCL.Database;
using IFSCL.Programs;
using IFSCL.RealWorld;
using IFSCL.UI;
using IFSCL.VirtualWorld;
using UnityEngine;

namespace IFSCL {
    public static class PrgEquipmentCMD {
        public static bool CheckCMDmultiple(CmdContext c) {
            OSTarget os = Pupitre.GetCurrentlyUsedOS();
            string[] cmdValues = c.cmdValues;
            string cutDebut = c.cutDebut;
            string cutValeur0 = c.cutValeur0;
            bool cutValeur0_isINT = c.cutValeur0_isINT;

            return false;
        }
    }
}
