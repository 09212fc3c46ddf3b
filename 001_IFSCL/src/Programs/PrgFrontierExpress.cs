/*
 * Tracks a running flag for this window. The exe and stop commands set or clear it and start or
 * stop the graph, closing the window stops it, and after a save is loaded a true flag relaunches
 * the graph through OnLaunch(true).
 */
using DG.Tweening;
using UnityEngine;
namespace IFSCL.Programs
{
    public sealed class PrgFrontierExpress : ProgramsF<FFrontierExpressPrefab>
    {
        [InfoSave] public bool running;

        public override void OnCmd_Exe()
        {
            running = true;
            graph.OnLaunch();
        }

        public override void OnCmd_Stop()
        {
            running = false;
            graph.OnStop();
        }

        public override void OnCloseStarted(bool direct)
        {
            running = false;
            graph.OnStop();
        }

        public override void Load_Param_FromSavegame(Save.ProgramsFData data)
        {
            base.Load_Param_FromSavegame(data);

            if (running)
            {
                graph.OnLaunch(true);
            }
        }
    }
}
