/*
 * Keeps three shared Procedure instances built from ProcedureG values. After assemblies load, it
 * hands ProgramsBridge two delegates that report whether diffvirt and virt are activated. RazALL
 * deactivates every procedure in Procedure.liste.
 */
using UnityEngine;

namespace IFSCL.Programs
{
    /// <summary>
    /// gère les procédures virt, diffvirt et fenleren.
    /// </summary>
    public static class GestionnaireProcedures
    {
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
        private static void RegisterProgramsBridge()
        {
            // The lambdas read the static fields each time they are called, so the bridge always
            // reports the current state of these instances.
            ProgramsBridge.proceduresDiffvirtIsActivated = () => diffvirt.IsActivated();
            ProgramsBridge.proceduresVirtIsActivated = () => virt.IsActivated();
        }

        public static Procedure virt = new Procedure(ProcedureG.virt);
        public static Procedure diffvirt = new Procedure(ProcedureG.diffvirt);
        public static Procedure fenleren = new Procedure(ProcedureG.fenleren);

        public static void RazALL()
        {
            foreach (Procedure proc in Procedure.liste)
                proc.DesactiverFromGestionnaire();
        }
    }
}
