/*
 * Fronts a 3D network view: opening shows NetHack3D and centres it on the antenna, and closing
 * stops the nhack countdown and hides the view. CallLoc needs the laptop plugged into the antenna;
 * it clears the relay list, shows every pulse and launches the countdown. While the countdown
 * runs, OnCmd_Exe ends it early and then configures the graph.
 */
using IFSCL.AbstractWorld;
using IFSCL.RealWorld;
using UnityEngine;

namespace IFSCL.Programs
{
    public class PrgNetHack : ProgramsF<FNetHackPrefab>
    {
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
        static void RegisterProgramsBridge()
        {
            // Gives other code the graph's content-over check of the LP instance through the
            // bridge.
            ProgramsBridge.netHackLpContentOverCheckView = () => ProgramsF.GetA_LP<PrgNetHack>().graph.GetContentOverCheck();
        }

        public override void OnGraphCreated()
        {
            graph.CU_Display.Setup(this);
            // Only the first and third callbacks are set: completion and launch go to the graph,
            // and the other two are null.
            graph.CU_Base = CountdownUnit.CreateNew("nhack", () =>
            { graph.OnCountdownComplete(); }, null, () => graph.OnCountdownLaunch(), null);
            graph.CU_Base.AddDynamicDisplay(graph.CU_Display);
        }

        public override void LockCamControl(bool a)
        {
            if (NetHack3D.instance.rtsCam)
            {
                // Locking turns off mouse control of the RTS camera; nothing happens when rtsCam
                // is not set.
                NetHack3D.instance.rtsCam.GetComponent<RTSCam.RtsCameraMouse>().enabled = !a;
            }
        }

        public override void OnOpenStarted(bool direct)
        {
            NetHack3D.instance.Show();
            NetHack3D.instance.CenterBackToAntenna();
        }

        public override void OnOpenCall()
        {
        }

        public void CallLoc()
        {
            // Without the antenna, the relay list is left as it is and no countdown starts.
            if (LaptopDynamic.instance.IsPluggedToAntenna() == false)
            {
                CompAnomaly(AnomalyString.wrongUse_NoAntennaDetected);
                return;
            }
            graph.ClearRelayList();
            NetHack3D.instance.DisplayAllPulse();
            graph.CU_Base.Launch();
        }

        public override void OnCmd_Exe()
        {
            if (graph.CU_Base.IsRunning())
            {
                // Execute only acts while the countdown runs: it completes it early, then
                // configures with false.
                graph.CU_Base.Complete();

                graph.DoConfigure(false);
            }
        }

        public override void OnOpenFinished(bool direct)
        {
        }

        public override void OnCloseStarted(bool direct = false)
        {
            graph.CU_Base.Stop();
        }

        public override void OnCloseFinished()
        {
            NetHack3D.instance.Hide();
        }


        public override void UpdateTimers()
        {
            if (IsOpen())
            {
            }

        }

        public void CenterBack()
        {

        }

        public void Centrer(GameObject obj = null)
        {
            if (!VarG.modePause)
            {
                if (obj != null)
                {
                }

            }
        }



        public void OnObjectSelected()
        {
            // Plays the city map zoom sound once at full volume.
            ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.cityMapZoom, 1f);
        }

    }
}
