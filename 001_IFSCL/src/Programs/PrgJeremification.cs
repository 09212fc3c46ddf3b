/*
 * On the execute command, runs the base behaviour, then takes a random Lyoko warrior from
 * LyokoGuerrierUtils and calls Jeremifier on it.
 */
using IFSCL.RealWorld;
using UnityEngine;
using IFSCL.Save;
using IFSCL.Database;
using IFSCL.VirtualWorld;
using System.Security.Policy;
using IFSCL.UI;

namespace IFSCL.Programs
{
    public class PrgJeremification : ProgramsF<FJeremificationPrefab>
    {
        public override void OnCmd_Exe()
        {
            base.OnCmd_Exe();
            LyokoGuerrier l = LyokoGuerrierUtils.GetRandomLW_ToJeremify();
            l.Jeremifier();
            Debug.Log("en bonus, test de clonage pour la future fenêtre clonageLG_TERRE");
        }
    }
}
