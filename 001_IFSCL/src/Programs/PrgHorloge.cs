using IFSCL.RealWorld;
using UnityEngine;
using IFSCL.Save;
using IFSCL.Database;
using IFSCL.VirtualWorld;
using System.Security.Policy;
using IFSCL.UI;

namespace IFSCL.Programs
{
    public class PrgHorloge : ProgramsF<FHorlogePrefab>
    {
        #region INIT
        /// <summary>
        /// Doit obligatoirement avoir le runtimeloadattribute, puisque s'exécute avant les singletons initialization (ProgramsBridge inclus)
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
        static void RegisterProgramsBridge()
        {
            // Each of the five OS laptops owns its own clock instance, so a date change must be
            // pushed to every one of them, not just the active OS.
            ProgramsBridge.horlogeOnAbstractDateChangedAllOs = () => {
                foreach (var os in new OSTarget[] { OSTarget.bleed_Laptop, OSTarget.bleed_SC, OSTarget.laptop_Aelita, OSTarget.laptop_Jeremie, OSTarget.laptop_XANA })
                    ProgramsF.GetAByOS<PrgHorloge>(os, false).OnAbstractDateChanged();
            };
        }
        #endregion

        #region INHERITANCE
        public override void OnGraphCreated()
        {
            // Window size is fixed at 370 by 175; the clock never resizes with content.
            ChangerTailleOriginelle(370f, 175f, true);
        }
        public override void OnOpenCall() { }
        /// <summary>
        /// @ProblemeAvecClearMode 1/2
        /// </summary>
        public override void Raz_FromFenleren() => Raz_FromRestart();

        public override void OnOpenStarted(bool direct)
        {
            // Refresh on open because date changes are ignored while the window is closed, so the
            // display may be stale.
            graph.UpdateDate();
        }
        public override void OnOpenFinished(bool direct) { }

        /// <summary>
        /// The clock is system-managed, so a fenleren never closes it.
        /// </summary>
        public override bool CanCloseOnFenleren() => false; // appli gérée par le système, ne dépend pas du joueur. fermer horloge = ne rien dire dans le CDM.
        #endregion

        #region SPECIFIC
        public void OnAbstractDateChanged()
        {
            // Closed clocks skip the update; OnOpenStarted catches them up.
            if (IsOpen(false))
                graph.UpdateDate();
        }
        #endregion
    }
}
