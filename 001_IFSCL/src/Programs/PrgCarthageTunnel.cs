/*
 * Opens one of four Carthage tunnels to a terrestrial sector for a limited time. SelectTunnel
 * closes any current tunnel and stores the element matching the chosen territory in tunnelTarget.
 * OpenSelectedTunnel asks for energy, marks the tunnel opening, sets a 60 timer and plays the open
 * animation. The animation event OnOpenTunnelAnimFinshed then opens the tunnel and launches the
 * countdown. The countdown expiring, a stop command or the window closing all call CloseTunnel,
 * which returns the energy and clears the target.
 */
using System;
using IFSCL.VirtualWorld;
using TMPro;
using UnityEngine;

namespace IFSCL.Programs
{
    public class PrgCarthageTunnel : ProgramsF<FCarthageTunnelPrefab>
    {
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        static void RegisterProgramsBridge()
        {
            ProgramsBridge.carthageTunnelOpenAllOnDestructionSC = () => ProgramsF.GetAByOS<PrgCarthageTunnel>(OSTarget.interLyokoCarthage).OpenAllTunneOnDestruction();
            ProgramsBridge.carthageTunnelCloseAllOnCreationSC = () => ProgramsF.GetAByOS<PrgCarthageTunnel>(OSTarget.interLyokoCarthage).CloseAllTunneOnCreation();
            ProgramsBridge.carthageTunnelOnCarthageStartDestructionSC = () => ProgramsF.GetAByOS<PrgCarthageTunnel>(OSTarget.interLyokoCarthage).OnCarthageStartDestruction();
        }

        public CarthageTunnelElement tunnelTarget;


        public CountdownUnit CU_Base;

        public override void OnGraphCreated()
        {
            // The countdown closes the tunnel with auto set, so the close goes through even when
            // the window is not open.
            CU_Base = CountdownUnit.CreateNew("tunnel", () =>
            {
                CloseTunnel(false, true);
            });
            CU_Base.AddDynamicDisplay(graph.CU_Display);
            graph.CU_Display.Setup(this);
            
            // CloseTunnel gives this energy back.
            energyProfile = new EnergieNeeder(DepensesEnergetiques.activationTunnelLyoko, 0, MSG.GetWord("tunnelSector"));
        }

        public void OnCarthageStartDestruction()
        {
            OpenAllTunneOnDestruction();
            CloseWin();
        }

        public override void OnOpenStarted(bool direct)
        {
            // Normalized time 1 shows the last frame of the close animation as the starting pose.
            graph.animator.Play("carthageTunnel_Close", -1, 1);
            graph.raz();
        }
        
        public override void OnCloseStarted(bool direct = false)
        {
            CloseTunnel(false, true);
        }

        public override void OnCloseFinished()
        {
            Debug.Log("CLOSE FINISHED");
            // CloseTunnel sets tunnelTarget to null, so this second close only acts if a target
            // was set after the close started.
            if(tunnelTarget != null)
                CloseTunnel(false, true);
        }

        public override void Execution(bool _withErrorMessage = true, bool _direct = false)
        {
            if (etat == OpenCloseStatus.closed) {
                if (VarG.scLyoko.IsShellConnected()) {
                    OpenWin(_withErrorMessage, _direct);
                } else {
                    CompAnomaly(AnomalyString.virtualShellRequiredForObjective);
                }
            } else {
                PrintAlreadyOpened();
            }
        }

        public override void UpdateTimersFast() {}

        public void SelectTunnel(Territoire a)
        {
            if(!IsOpen(true))
                return;
            
            if (VarG.scLyoko.IsShellConnected())
            {
                // Closing the previous tunnel first means at most one tunnel is held open by this
                // program at a time.
                CloseTunnel(false, true);

                // A terrestrial territory other than the four named ones leaves tunnelTarget null.
                // OpenSelectedTunnel then reports tunnelpasdef.
                if (a.tType == TerritoireType.terrestre)
                {
                    if (a == VarG.desert)
                    {
                        tunnelTarget = VarG.carthageParam.tunnelDesert;
                    }
                    else if (a == VarG.mountain)
                    {
                        tunnelTarget = VarG.carthageParam.tunnelMountain;
                    }
                    else if (a == VarG.ice)
                    {
                        tunnelTarget = VarG.carthageParam.tunnelIce;
                    }
                    else if (a == VarG.forest)
                    {
                        tunnelTarget = VarG.carthageParam.tunnelForest;
                    }
                    graph.sectorNameTXT.text = a.GetTranslatedName().ToUpper();

                    graph.animator.Play("carthageTunnel_Select", -1, 0);
                    PrintText(MSG.GetWord("tunneldef") + " " + a.GetTranslatedName());
                    PlayOneShot(Singleton<BanqueSonore>.Instance.data.tunnelSelect);
                }
                else
                {
                    PrintText(MSG.GetWord("territoire") + " " + MSG.GetWord("indispo"), MSGcolor.orange);
                }
            }
            else
            {
                CompAnomalyString(AnomalyString.virtualShellRequiredForObjective);
            }
        }

        //from animator
        public void OnOpenTunnelAnimFinshed()
        {
            // The tunnel opens, and the countdown starts, only once the open animation has
            // finished.
            tunnelTarget.Open();
            CU_Base.Launch();
        }

        //from animator
        public void OnCloseAnimFinished()
        {
        
        }

        public void OpenAllTunneOnDestruction()
        {
            // Opens all four tunnels whatever tunnelTarget is, and without asking for energy.
            VarG.carthageParam.tunnelIce.Open(true);
            VarG.carthageParam.tunnelDesert.Open(true);
            VarG.carthageParam.tunnelForest.Open(true);
            VarG.carthageParam.tunnelMountain.Open(true);
            
        }
        public void CloseAllTunneOnCreation()
        {
            VarG.carthageParam.tunnelIce.Close();
            VarG.carthageParam.tunnelDesert.Close();
            VarG.carthageParam.tunnelForest.Close();
            VarG.carthageParam.tunnelMountain.Close();
        }

        public override void OnCmd_Exe()
        {
            OpenSelectedTunnel();
        }

        public override void OnCmd_Stop()
        {
            CloseTunnel(true);
        }


        public void OpenSelectedTunnel()
        {
            if (!IsOpen(true))
                return;

            if (tunnelTarget == null)
            {
                PrintWord("tunnelpasdef", MSGcolor.orange);
                return;
            }

            // Only a closed tunnel can start opening; in any other state the command is silently
            // ignored.
            if (tunnelTarget.openCloseStatus != OpenCloseStatus.closed)
                return;
            
            // If the energy request fails, the command stops before the tunnel state changes.
            if (!AskForEnergyAndSEND())
                return;
            
            tunnelTarget.openCloseStatus = OpenCloseStatus.opening;


            CU_Base.SetTimer(60);
            // The :00 format pads both timer components to two digits, so 1 and 5 show as 01:05.
            graph.CU_Display.timer_TXT.text = $"{graph.CU_Display.unit.timer.y:00}:{graph.CU_Display.unit.timer.z:00}";
        
            graph.animator.Play("carthageTunnel_Open", -1, 0f);
        }

        public void CloseTunnel(bool withErrorMessage, bool auto= false)
        {
            // auto skips the open-window check for the countdown and the close events.
            if(!IsOpen(true) && !auto)
                return;
            
            Debug.Log("CLOSE STARTED: "+DateTime.Now.Second +"s "+DateTime.Now.Millisecond +"ms");
            // The countdown is stopped before the checks below, so it stops even when there is no
            // target.
            CU_Base.Stop();
            
            if(tunnelTarget == null)
            {
                if (withErrorMessage)
                    PrintWord("tunnelpasdef", MSGcolor.orange);
                return;
            }

            // A closed or closing tunnel is left alone, and tunnelTarget stays set.
            if (tunnelTarget.openCloseStatus != OpenCloseStatus.opened && tunnelTarget.openCloseStatus != OpenCloseStatus.opening)
                return;

            tunnelTarget.openCloseStatus = OpenCloseStatus.closing;

            graph.animator.Play("carthageTunnel_Close", -1, 0f);

            // The energy is returned before the tunnel closes and the target is dropped.
            energyProfile.GiveBackEnergy(true,true);
            
            tunnelTarget.Close();
            tunnelTarget = null;
        }
    }
}
