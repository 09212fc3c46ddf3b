/*
 * Shows one tower at a time through its graph and refreshes the graph's info on each
 * T_MonosMajInfo tick while open. Bridge delegates let world events reach the SC instance. Tower
 * events and destruction update the displayed dots. Sector creation and destruction pass only when
 * the window is open, all programs are loaded and no restart is running. Shell, skid-sector and
 * demater events reset the replika tower group. DisplayTower records the tower ID and opens the
 * window when it is closed, or shows the tower directly or after a scan when it is open. Closing
 * stops the timer and closes the PUPITRE inhibitors where possible.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using IFSCL.RealWorld;
using IFSCL.VirtualWorld;
using Att = IFSCL.VarApp.Attributes;
using Theme = IFSCL.VarApp.t;
using G = IFSCL.VarG;
using CYa = IFSCL.VarApp.Camparis;
using CouleurEmpty = UnityEngine.Color;
using Sector = IFSCL.VirtualWorld.SecteurColor;
using IFSCL.AbstractWorld;
using IFSCL.UI;
using FMPrefab = IFSCL.Programs.FMonoscanPrefab;
using Sco = IFSCL.DepensesEnergetiques;
using DT = IFSCL.DataType;
using Att2 = IFSCL.Attributs;
using IFSCL.Save;

namespace IFSCL.Programs
{
    public class PrgMonoscan : Generic_PrgTowerscan<FMPrefab>
    {
        /// <summary>
        /// Drives graph.MAJ_info from UpdateTimers and is stopped in OnCloseStarted.
        /// </summary>
        public MainTimer T_MonosMajInfo = new MainTimer("T_MonosMajInfo", 0.02f);

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
        static void RegisterProgramsBridge()
        {
            ProgramsBridge.monoscanCanTimeSkipSC = () => { return GetA_SC<PrgMonoscan>().CanTimeSkip(); };
            ProgramsBridge.monoscanOnTowerEventSC = (_t) => { GetA_SC<PrgMonoscan>().OnTowerEvent(_t); };
            ProgramsBridge.monoscanOnTowerDestroyedSC = (_t) => { GetA_SC<PrgMonoscan>().OnTowerDestroyed(_t); };
            ProgramsBridge.monoscanOnShellConnectedSC = () => { GetA_SC<PrgMonoscan>().OnShellConnected(); };
            ProgramsBridge.monoscanOnShellDisconnectedSC = () => { GetA_SC<PrgMonoscan>().OnShellDisconnected(); };
            // Only this delegate checks the SC instance for null, so sector creation can be
            // reported before that instance exists.
            ProgramsBridge.monoscanOnSectorCreationStartedSC = (_t) => { if (GetA_SC<PrgMonoscan>()!=null) GetA_SC<PrgMonoscan>().OnSectorCreationStarted(_t); };
            ProgramsBridge.monoscanOnSectorDestructionEndedSC = (_t) => { GetA_SC<PrgMonoscan>().OnSectorDestructionEnded(_t); };
            ProgramsBridge.monoscanIsScanningTowerSC = (_t) =>
            {
                var sc = GetA_SC<PrgMonoscan>();
                // True only when the program is installed and open, and the graph's scanned tower
                // is the given one.
                return sc.installed && sc.IsOpen() && sc.GetScannedTower(true) == _t;
            };
            ProgramsBridge.monoscanOnSkidSectorChangedSC = () => { GetA_SC<PrgMonoscan>().OnSkidSectorChanged(); };
            // One call refreshes the energyze blocs of both the monoscan and the superscan.
            ProgramsBridge.monoscanSuperscanUpdateEnergyze = () => { GetA_SC<PrgMonoscan>().UpdateEnergyzeBloc(); GetA_SC<PrgSuperscan>().UpdateEnergyzeBloc(); };
        }


        public override void OnGraphCreated()
        {
            base.OnGraphCreated();
            this.energyProfile = new EnergieNeeder(DepensesEnergetiques.metascan, 0, "monoscan");
        }



        public override Tour GetScannedTower(bool canBeNull = false)
        {
            // canBeNull is not used; graph.scannedTower is returned as is, which may be null.
            return graph.scannedTower;
        }

        public override void UpdateEnergyzeBloc()
        {
            // Skipped during research and when no tower is scanned.
            if (IsOpen() && !isResearching && GetScannedTower(true) != null)
            {
                graph.energyzeBlocManager.CheckDisplay(GetScannedTower(true));
            }
        }

        public override void OnCloseStarted(bool direct = false)
        {
            GetAByOS<PrgInhibitors>(OSTarget.PUPITRE).CloseIfPossible();

            T_MonosMajInfo.Stop();
            graph.xanaSigle.Hide();
        }

        public override void OnCloseFinished()
        {
            graph.ResetCurrent();
        }

        public override void Raz_FromRestart()
        {
            graph.Raz_FromRestart();
        }


        public void LocateTower_VMap()
        {
            if (GetScannedTower(true) != null)
            {
                // Starts a virtual map research at CRDManager.C of the scanned tower. It is
                // reached only after the null check.
                GetAByOS<PrgVirtualMap>(OSTarget.PUPITRE).StartResearch(CRDManager.C(GetScannedTower(false)));
            }
        }


        public override void UpdateTimers()
        {
            if (!IsOpen())
                return;

            // MAJ_info runs only on ticks where TryDecrement reports true, and never while the
            // window is closed.
            if (T_MonosMajInfo.TryDecrement())
            {
                graph.MAJ_info();
            }
        }


        public override bool CanCloseOnFenleren()
        {
            return false;
        }

        public override void Start_ScanTillFindAny()
        {
            graph.Start_ScanTillFindAny();
        }


        public bool CanTimeSkip()
        {
            // A time skip is allowed when the graph is not scanning or the window is closed.
            return graph.scanningStatus == ScanningStatus.isNotScanning || !IsOpen();
        }

        public void OnTowerEvent(Tour t)
        {
            graph.OnVirtualChange(t);
        }

        public void OnTowerDestroyed(Tour t)
        {
            if (t == null)
                return;

            // The dot for the tower's territoire and inTerritoireID is redrawn against the current
            // scanned tower. The display is emptied only if the destroyed tower was the one shown.
            graph.GetDotPair(t.territoire, t.inTerritoireID).UpdateDot(t, GetScannedTower(true));
            if (GetScannedTower(true) == t)
            {
                DisplayEmpty();
            }
        }


        protected override void OnMiddleOfSwitch()
        {
            graph.OnTowerSwitch();
        }

        public override void DisplayTower(int a, bool doAResearchBefore = false, Camp camp = Camp.NOIR)
        {
            if (!FilterPrograms()) return;

            EvdevoTools.DebugLogList.LogTowerscan($"DisplayTower {a} {doAResearchBefore}");

            // The filtered value replaces a before any later use.
            a = FilterCarthageBlocked(a);

            // When the window is closed, the ID is stored only without research, and
            // ExecuteWithPreAlarm runs for any ID but -1. For example, DisplayTower(-1) sets
            // IDUniv_tour_aff to -1 and does not open the window.
            if (!IsOpen())
            {
                if (doAResearchBefore == false)
                {
                    IDUniv_tour_aff = a;
                }
                if (a != -1)
                {
                    ExecuteWithPreAlarm();
                }
                return;
            }


            Tour nt = Tour.GetByUnivID(a, null, true);
            // An unknown ID leaves the display unchanged.
            if (nt == null) return;

            if (doAResearchBefore == false)
            {
                // Without research, the tower is shown at once; with research, a scan looks for
                // this tower using the given camp.
                graph.CallTower(nt);
            }
            else
            {
                graph.Start_ScanTillFindSpecific(nt, camp);
            }
        }

        public void OnSectorCreationStarted(Territoire t)
        {
            if (IsOpen() && ProgramsBridge.allPrgLoaded && !RAZ.isRestarting)
            {
                graph.OnSectorCreationStarted(t);
            }
        }

        public void OnSectorDestructionEnded(Territoire t)
        {
            if (IsOpen() && ProgramsBridge.allPrgLoaded && !RAZ.isRestarting)
            {
                graph.OnSectorDestructionEnded(t);
            }
        }

        public void OnShellDisconnected()
        {
            // Shell connection and disconnection, skid sector change and skid demater each reset
            // the replika group and then call OnResetGroupStatusEnded, in that order.
            graph.towerGroup_replika.ResetGroupStatus();
            graph.OnResetGroupStatusEnded();
        }

        public void OnShellConnected()
        {
            graph.towerGroup_replika.ResetGroupStatus();
            graph.OnResetGroupStatusEnded();
        }

        public void OnSkidSectorChanged()
        {
            graph.towerGroup_replika.ResetGroupStatus();
            graph.OnResetGroupStatusEnded();
        }


        public override void OnSkidDemater(DematerOriginType dematerOriginType)
        {
            graph.towerGroup_replika.ResetGroupStatus();
            graph.OnResetGroupStatusEnded();
        }


        public override void SearchTowerCamp(Camp camp, bool doAResearchBefore = false)
        {
            if (RAZ.isRestarting) return;

            // NEUTRE is rejected with an exception.
            if (camp == Camp.NEUTRE)
                throw new System.Exception("DisplayTowerCamp issue, camp=NEUTRE");

            Tour nt = null;

            // Only the first active tower of the camp is considered. If it is not scan-detectable,
            // nt stays null and an anomaly is raised. With no active tower anywhere, nt is null
            // and no anomaly is raised; either way, null is still passed on.
            if (Tour.IsThereActiveAnywhere(camp))
            {
                if (Tour.ReturnActiveTowers(camp).Count == 0)
                {
                    throw new System.Exception("ActiveTower not found for camp " + camp.ToString());
                }
                nt = Tour.ReturnActiveTowers(camp)[0].IsScanDetectable() == true ? Tour.ReturnActiveTowers(camp)[0] : null;
                if(nt == null)
                {
                    CompAnomaly(AnomalyString.noDetectableActiveTowers);
                }
            }

            DisplayTower(nt, doAResearchBefore, camp);
        }



        public override void Load_Param_FromSavegame(ProgramsFData data)
        {
            // -1 marks a save with no displayed tower.
            if (data == null || data.monoscanDisplayedTower == -1) return;

            var target = Tour.GetByUnivID(data.monoscanDisplayedTower, null, false);
            // The saved tower is shown without research, with its activation passed as the camp.
            DisplayTower(target.inUniverseID, false, target.activation);
        }
    }
}
