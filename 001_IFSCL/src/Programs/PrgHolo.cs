/*
 * Holds the auto-mode flag of the hologram window and passes target changes to both Holo3D
 * instances so they receive the same target. Auto mode is turned off when the graph is created,
 * and SetAuto keeps the flag and the graph's display in step.
 */
using DG.Tweening;
using IFSCL.RealWorld;
using IFSCL.VirtualWorld;
using UnityEngine;
using UnityEngine.UI;
namespace IFSCL.Programs
{
    public class PrgHolo : ProgramsF<FHoloPrefab>
    {
        public bool autoMode = true;

        public override void OnGraphCreated()
        {
            SetAuto(false);
        }

        public void SetAuto(bool onOff)
        {
            autoMode = onOff;
            graph.OnAutoModeChanged(onOff);
        }

        public void SetTarget(HoloTargetType ht)
        {
            Holo3D.InstanceSc.SetTarget(ht);
            Holo3D.InstanceLab.SetTarget(ht);
        }

        public void OnVmapDisplays(Territoire t)
        {
        }

        public void OnLyokoConnexionCompleted()
        {
        }

        public void OnLyokoDeconnexionCompleted()
        {
        }

        public override void OnCloseStarted(bool direct = false)
        {
        }
    }
}
