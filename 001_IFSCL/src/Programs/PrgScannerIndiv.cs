/*
 * Records every initialised window of this program in a static list and gives each a
 * ScannerIndivType chosen from the config name passed to Init. GetSpecific uses that type to
 * return a matching window. Opening stops the graph animation, and finishing the opening starts it
 * again and plays a load sound. Loading a save restores a window's program link from the saved
 * scanner entry whose wUUID matches.
 */
using IFSCL.Save;
using IFSCL.UI;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace IFSCL.Programs {
    using IFSCL.VirtualWorld;

    public class PrgScannerIndiv : ProgramsF<FScannerIndivPrefab> {
        /// <summary>
        /// Entries are added in Init and cleared all at once by RazAll_FromRestart.
        /// </summary>
        public static List<PrgScannerIndiv> liste = new List<PrgScannerIndiv>();

        public ScannerIndivType scannerIndivType;

        public override void Init(params object[] args) {

            base.Init(args);
            liste.Add(this);

            // The config name sits at the argument index given by GetNameArgID. Any name other
            // than the three listed leaves scannerIndivType at its current value.
            switch ((ProgramConfigName)args[ProgramsF.GetNameArgID()]) {
                case ProgramConfigName.scanClonageSimulation: scannerIndivType = ScannerIndivType.clonageSim; break;
                case ProgramConfigName.scanMulti: scannerIndivType = ScannerIndivType.scanMultiAgent; break;
                case ProgramConfigName.scanVirtualBuildSimulation: scannerIndivType = ScannerIndivType.virtualBuildSim; break;
            }
        }

        public static void RazAll_FromRestart() {
            liste.Clear();
        }

        /// <summary>
        /// Returns the first match in list order. When there is none, it logs an error and returns
        /// null, so callers must handle null.
        /// </summary>
        public static PrgScannerIndiv GetSpecific(ScannerIndivType _type, OSTarget _osTarget = OSTarget.scOs) {
            using (var enumerator = liste.Where(action => action.scannerIndivType == _type).GetEnumerator()) {
                while (enumerator.MoveNext()) {
                    return enumerator.Current;
                }
            }
            Debug.LogError("cannot find specific scannerIndiv window");
            return null;
        }

        public override void OnOpenStarted(bool direct) {
            graph.StopAnim();
        }

        public override void OnCloseFinished() {
            
        }

        public override void OnOpenFinished(bool direct) {
            graph.StartAnim();
            PlayOneShot(BanqueSonore.Instance.data.scannerIndivLoad);
        }

        public override void Load_Param_FromSavegame(ProgramsFData data) {
            if (data == null) return;

            // Stops at the first entry with this window's wUUID. An empty prgLinkWUUID means no
            // link is restored.
            foreach (var action in data.indivScanners)
                if (action.wUUID == wUUID) {
                    if (action.prgLinkWUUID != "")
                        graph.SetPrgLink(ProgramsF.GetBywUUID(action.prgLinkWUUID), action.isBlue);
                    break;
                }
        }
    }
}
