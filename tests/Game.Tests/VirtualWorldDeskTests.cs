/*
 * Drives the virtual world's programs through commands typed at a booted desk, then checks the
 * world state the commands leave behind. Most tests begin from Connected, which boots the desk,
 * opens the Lyoko connection window and connects it directly. A few tests instead boot and type
 * lyokoc.on themselves. Each test types commands, runs frames with Frames or Watch so that timed
 * steps can finish, and asserts on static state that every test shares: VarG's warriors and
 * sectors, ProgramsF's program instances, GestionnaireProcedures and LyokoGuide. Tests that switch
 * the transfer protocols to v mode set them back to t before they end.
 */
using System.Linq;
using IFSCL;
using IFSCL.Programs;
using IFSCL.VirtualWorld;
using Player;
using Xunit;

namespace Game.Tests
{
    /// <summary>The virtual world's jobs typed at the terminal of the start.</summary>
    public class VirtualWorldDeskTests : System.IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards, so Desk.Quit runs
        /// once per test and tears the desk down before the next test boots its own.
        /// </summary>
        public void Dispose() => Desk.Quit();

        /// <summary>
        /// The desk booted, with the Lyoko connection on (made at once: its window's squares are
        /// not in the stand-in's view yet).
        /// </summary>
        internal static Desk Connected()
        {
            Desk desk = Desk.Boot();
            // Asserting on the reply makes a refused lyokoc fail here, not later inside the
            // caller's test.
            Assert.Contains("window opened", desk.Type("lyokoc"));
            PrgLyokoConnect connection = ProgramsF.GetAByOS<PrgLyokoConnect>(OSTarget.SC);
            // This is the same SC instance the typed lyokoc opened. Unlike lyokoc.on, which the
            // other tests follow with 3f of frames, direct connection leaves the status CONNECTED
            // with no frames run.
            connection.DoConnexion(true, direct: true);
            Assert.Equal(ConnexionStatus.CONNECTED, connection.GetStatus());
            return desk;
        }

        [Fact]
        public void AWarriorIsTransferredScannedVirtualizedToATowerAndBroughtBackFromTheTerminal()
        {
            Desk desk = Desk.Boot();
            desk.Type("lyokoc");
            desk.Type("lyokoc.on");
            // The 3f of frames let the connection typed on just above finish before any transfer
            // is typed.
            desk.Frames(3f);
            desk.Type("transf");
            // The reply only confirms that Odd was saved to the transfer list; the 4f of frames
            // that follow are what let IsTransf turn true.
            Assert.Contains("saved: transfer list odd", desk.Type("transf.odd"));
            desk.Frames(4f);
            Assert.True(VarG.odd.IsTransf());

            desk.Type("link");
            desk.Type("scan.odd");
            desk.Frames(5f);
            Assert.True(VarG.odd.IsScan());
            // Atlantis is refused as a virt target, so the virt data's territoire stays null until
            // a sector the command takes is typed.
            desk.Type("virt.to.atlantis.3");
            Assert.Null(GameScene.gVirtData.territoire);
            desk.Type("virt.to.forest.3");
            Assert.Contains("virt: proc. completed", desk.Type("virt.exe"));
            Assert.True(VarG.odd.IsVirt());
            Assert.Same(VarG.forest, VarG.odd.GetGuide().GetTerritoire());
            // Scanning Odd again is answered with already, because he is virtualized by now.
            Assert.Contains("already", desk.Type("scan.odd"));

            // A deferred virt sends another warrior from the scanners to where the last one went.
            desk.Frames(4f);
            // Ulrich is placed at scannersNeeded directly, without typed transf and scan, so that
            // the deferred virt has a warrior to send.
            VarG.ulrich.SetLocationProperty(LocationProperty.scannersNeeded);
            desk.Type("diffvirt");
            Assert.Equal(UpperTabType.diffVirt, ProgramsF.GetA_SC<PrgTransition>().graph.upperTabManager.GetSelectedTabType());
            desk.Type("diffvirt.ulrich");
            desk.Type("diffvirt.10");
            desk.Type("diffvirt.exe");
            // The 12f of frames run the deferred virt to its end, so that Ulrich lands in the
            // forest Odd was sent to.
            desk.Frames(12f);
            Assert.Same(VarG.forest, VarG.ulrich.GetGuide().GetTerritoire());

            desk.Frames(4f);
            desk.Type("devirt");
            Assert.Contains("devirt. odd", desk.Type("devirt.odd"));
            desk.Type("devirt.exe");
            desk.Frames(2f);
            Assert.False(VarG.odd.IsVirt());
            // GetGuide(true) returning null shows that the devirt left Odd with no guide at all,
            // not just out of the virtualized state.
            Assert.Null(VarG.odd.GetGuide(true));

            desk.Type("lyokoc.off");
            Assert.Equal(ConnexionStatus.NOT_CO, ProgramsF.GetAByOS<PrgLyokoConnect>(OSTarget.SC).GetStatus());
            // Besides the NOT_CO status, the SC connection grid's animator must be playing its
            // reverse clip on layer 0.
            Assert.True(GrilleConnexion3D.GetByOS(OSTarget.SC).animator.GetCurrentAnimatorStateInfo(0).IsName("grillesConnexionAnimReverse")); // the grid goes back
        }

        [Fact]
        public void ADeferredVirtTakesThePlaceOfAVirtSetUpButNotLaunched()
        {
            Desk desk = Desk.Boot();
            desk.Type("lyokoc");
            desk.Type("lyokoc.on");
            desk.Frames(3f);
            desk.Type("virt");
            // The virt is only set up: its procedure is activated, but no virt is in progress,
            // since virt.exe is never typed.
            desk.Type("virt.to.forest.3");
            Assert.True(GestionnaireProcedures.virt.IsActivated());
            Assert.False(PrgTransition.virtInProgress);

            desk.Type("diffvirt");
            Assert.Equal(UpperTabType.diffVirt, ProgramsF.GetA_SC<PrgTransition>().graph.upperTabManager.GetSelectedTabType());
            // Opening diffvirt activates its procedure and deactivates the pending virt's, so only
            // one of the two stays armed.
            Assert.True(GestionnaireProcedures.diffvirt.IsActivated());
            Assert.False(GestionnaireProcedures.virt.IsActivated());
        }

        [Fact]
        public void TheMultiAgentIsTransferredScannedAndVirtualizedEachInItsProtocolsMode()
        {
            Desk desk = Connected();
            PrgMultiagent agent = ProgramsF.GetA_SC<PrgMultiagent>();
            // Install(true) makes the multi-agent program available. Even so, typing magent with
            // no disc content selected leaves its window closed.
            agent.Install(true);
            desk.Type("magent");
            Assert.False(agent.IsOpen());

            // With the CD player's selected content set to WorldPatch, the same magent command now
            // opens the window.
            ProgramsF.GetA_SC<PrgCdPlayer>().graph.selectedType = CdContentType.WorldPatch; // a world patch disc read
            Assert.Contains("window opened: multiagent", desk.Type("magent"));
            desk.Type("transfptc");
            desk.Type("transfptc.mode.v");
            // In v mode a scan typed before any transfer does nothing, and the state stays none.
            desk.Type("magent.escan");
            Assert.Equal(MultiAgentState.none, agent.graph.state);
            Assert.Contains("entity transfered", desk.Type("magent.etransf"));
            Assert.Equal(MultiAgentState.transfered, agent.graph.state);
            // Virtualizing straight after the transfer is refused with the scan named as required;
            // the order is transfer, then scan, then virt.
            Assert.Contains("required: entity scan", desk.Type("magent.evirt"));

            desk.Type("transfptc.mode.t"); // the scan is made in the transfer mode
            desk.Type("magent.escan");
            desk.Frames(2f); // the scanner's bars load
            // The scan is typed in t mode, and the state turns scanned only after the 2f of
            // frames.
            Assert.Equal(MultiAgentState.scanned, agent.graph.state);
            desk.Type("transfptc.mode.v");
            Assert.Contains("entity virtualized", desk.Type("magent.evirt"));
            desk.Frames(4f); // it fills its seven squares
            // The virt is typed in v mode, and after 4f of frames the graph reports that it is
            // propagating.
            Assert.True(agent.graph.isPropagating);
            desk.Type("transfptc.mode.t"); // the protocols' mode outlives a boot
        }

        [Fact]
        public void AMultiAgentTransferredBeforeASaveIsStillTransferredAfterTheLoad()
        {
            string persistent = UnityEngine.Application.persistentDataPath;
            // The persistent data path points at a fresh temp folder named by a GUID in N format
            // (32 hex digits, no hyphens), so the save lands outside the real data path. It is set
            // before Connected, so the whole test runs against it.
            UnityEngine.Application.persistentDataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "vwdesk-" + System.Guid.NewGuid().ToString("N"));
            Desk desk = Connected();
            // The try starts after Connected, so the finally restores the path and deletes the
            // folder even when an assertion below fails.
            try
            {
                PrgMultiagent agent = ProgramsF.GetA_SC<PrgMultiagent>();
                agent.Install(true);
                ProgramsF.GetA_SC<PrgCdPlayer>().graph.selectedType = CdContentType.WorldPatch;
                desk.Type("magent");
                desk.Type("transfptc");
                desk.Type("transfptc.mode.v");
                desk.Type("magent.etransf");
                Assert.Equal(MultiAgentState.transfered, agent.graph.state);
                // The string that SavedAside returns is what desk.Load takes back further down.
                string kept = RealWorldTests.SavedAside();

                // The window is closed before the load, so IsOpen being true afterwards comes from
                // the load and not from the earlier magent.
                agent.CloseWin(true);
                desk.Load(kept);
                Assert.True(agent.IsOpen());
                Assert.Equal(MultiAgentState.transfered, agent.graph.state); // the scan can follow without a new transfer
            }
            finally
            {
                desk.Type("transfptc.mode.t"); // the protocols' mode outlives a boot
                // The folder is deleted while the property still points at it; the original path
                // is restored only afterwards.
                if (System.IO.Directory.Exists(UnityEngine.Application.persistentDataPath)) System.IO.Directory.Delete(UnityEngine.Application.persistentDataPath, true);
                UnityEngine.Application.persistentDataPath = persistent;
            }
        }

        [Fact]
        public void AnOvervehicleIsMaterializedForAVirtualizedWarriorAndDematerialized()
        {
            Desk desk = Connected();
            // Before Odd is virtualized, the overbike is refused with a reply naming him.
            Assert.Contains("odd not virtualized", desk.Type("overbike.odd"));

            VarG.odd.virtualProtocols.RandomDirectVirt(false, true);
            Assert.Contains("window opened: overbike", desk.Type("overbike.odd"));
            // Asking for Ulrich while the overbike is out for Odd is answered with already.
            Assert.Contains("already", desk.Type("overbike.ulrich"));

            string demater = desk.Type("overbike.demater");
            Assert.Contains("window closed: overbike", demater);
            Assert.Null(VarG.overbike.GetGuide());
            Assert.False(VarG.overbike.IsMater());
            // Dematerializing clears the overbike's guide and materialized state, while Odd
            // himself stays virtualized.
            Assert.True(VarG.odd.IsVirt());
        }

        [Fact]
        public void TheVirtualMapAndTheWayTowersFindAWarriorOrASectorAndRefuseTheUnknown()
        {
            Desk desk = Connected();
            VarG.odd.virtualProtocols.RandomDirectVirt(false, true);
            Assert.Contains("window opened: virtual map", desk.Type("vmap"));
            Assert.Contains("window opened: com. odd", desk.Type("vmap.odd")); // his card, bound to his guide
            desk.Frames(3f);
            // After 3f of frames, some open card in PrgComCard.liste must hold Odd's own guide.
            Assert.Contains(PrgComCard.liste, c => c.IsOpen() && c.guide == VarG.odd.GetGuide());
            PrgVirtualMap map = ProgramsF.GetA_SC<PrgVirtualMap>();
            // The map opens on the sector Odd's guide stands in.
            Assert.Same(VarG.odd.GetGuide().GetTerritoire(), map.displayedTerritoire);

            desk.Type("vmap.mountain");
            desk.Frames(3f);
            Assert.Same(VarG.mountain, map.displayedTerritoire);

            // Atlantis is refused as a map target, and the map keeps showing the mountain.
            Assert.Contains("incorrect", desk.Type("vmap.atlantis"));
            Assert.Same(VarG.mountain, map.displayedTerritoire);
            // Adding a tower number still moves the map, to the tower's sector.
            desk.Type("vmap.desert.2"); // a tower: located on the raw locator
            desk.Frames(3f);
            Assert.Same(VarG.desert, map.displayedTerritoire);

            Assert.Contains("window opened: way tower infos", desk.Type("vmap.toweraccess"));
            desk.Type("toweraccess.forest");
            FWayTowerInfoPrefab towers = ProgramsF.GetA_SC<PrgWayTowerInfo>().graph;
            // toweraccess.forest selects forest as the entry at currentIndex in the tower info's
            // sector list.
            Assert.Equal(TerritoireChoix.forest, towers.territoiresList[towers.currentIndex]);
            // Carthage is refused as a way-tower sector.
            Assert.Contains("incorrect", desk.Type("toweraccess.carthage"));
        }

        [Fact]
        public void AelitasVisualIsShownWhileSheStandsAloneInASector()
        {
            Desk desk = Connected();
            // Aelita is created in the forest with ForceScan, with no scanner steps, so she stands
            // there alone.
            LyokoGuide.Create(VarG.aelita.Lex, VirtOrigin.ForceScan, CRDManager.C(VarG.forest.GetRandomTower()), 0, false);
            desk.Frames(2f);
            PrgVisuelAelita visual = ProgramsF.GetA_SC<PrgVisuelAelita>();
            // tryToOpen is called directly, since no typed command is used here.
            visual.tryToOpen(); // the desk's button
            desk.Frames(2f);
            Assert.True(visual.IsOpen());
            Assert.True(visual.actif); // her view is on, not blanked as an unstable movement
        }

        [Fact]
        public void TheBuilderTakesTheSkidbladnirAndItsSettings()
        {
            Desk desk = Connected();
            Assert.Contains("window opened", desk.Type("build"));
            Assert.Contains("skidbladnir confirmed", desk.Type("build.skidbladnir"));
            // Confirming the Skidbladnir adds it to VirtualBuild.buildsCalled, the list the
            // assertion at the end of this test checks for ice.
            Assert.Contains(VarG.skidbladnir, VirtualBuild.buildsCalled);

            desk.Type("skid.code.SKD14");
            desk.Type("skid.energy.30");
            desk.Type("skid.bpc.7.14");
            // Each setting is stored as typed: the code as the string SKD14, the energy as 30, and
            // the two bpc numbers as a Vector2Int(7, 14).
            Assert.Equal("SKD14", VarG.skidbladnir.submittedBuildCode);
            Assert.Equal(30, VarG.skidbladnir.submittedEnergy);
            Assert.Equal(new UnityEngine.Vector2Int(7, 14), VarG.skidbladnir.submittedBuildBipolarCrd);

            Assert.Contains("virtual build unknown", desk.Type("build.atlantis"));
            // Ice is reported as already compiled and is not added to buildsCalled, unlike the
            // Skidbladnir.
            Assert.Contains("already compiled", desk.Type("build.ice"));
            Assert.DoesNotContain(VarG.ice, VirtualBuild.buildsCalled);
            Assert.Contains("window opened: v.build sim.", desk.Type("build.sim"));
        }

        [Fact]
        public void TheExtrapolatorAndTheClonerTakeAWarriorAndATower()
        {
            Desk desk = Connected();
            Assert.Contains("window opened", desk.Type("extrap"));
            Assert.Contains("lwSet", desk.Type("extrap.odd"));
            Assert.Equal(VarG.odd.character, ProgramsF.GetA_SC<PrgCostumeExtrapolator>().currentChara);
            // Sissi is not taken by extrap, and the selected character stays Odd's.
            Assert.Contains("command unknown", desk.Type("extrap.sissi"));
            Assert.Equal(VarG.odd.character, ProgramsF.GetA_SC<PrgCostumeExtrapolator>().currentChara);
            PrgCostumeExtrapolator extrapolator = ProgramsF.GetA_SC<PrgCostumeExtrapolator>();
            // The costume status is set to ready directly, so extrap.exe can start without any
            // preparing steps typed.
            extrapolator.SetCostumeStatus(CostumeStatus.readyForExtrapolation);
            desk.Type("extrap.exe");
            Assert.Equal(CostumeStatus.extrapolating, extrapolator.costumeStatus);
            GameSceneTime.instance.timeUnitDuration = 0.5f; // the research's two time units made short
            // Two time units of 0.5 make 1, which fits inside the 1.5f of frames, so the status
            // reaches extrapolated.
            desk.Frames(1.5f);
            Assert.Equal(CostumeStatus.extrapolated, extrapolator.costumeStatus);

            Assert.Contains("window opened", desk.Type("clone"));
            desk.Type("clone.to.desert.3");
            PrgVirtualCloning cloning = ProgramsF.GetA_SC<PrgVirtualCloning>();
            // Tower numbers typed are one-based: desert.3 selects towerList[2].
            Assert.Same(VarG.desert.towerList[2], cloning.CRDclonage.GetTour());
            Assert.Contains("incorrect", desk.Type("clone.to.desert.11"));
            Assert.Contains("incorrect", desk.Type("clone.to.atlantis.3"));
            // Both refused targets leave the cloning target on desert tower 3.
            Assert.Same(VarG.desert.towerList[2], cloning.CRDclonage.GetTour());
        }

        [Fact]
        public void TheSuperscanFindsTheTowerXanaActivatedAndTheMonoscanShowsATowerAsked()
        {
            Desk desk = Connected();
            ProgramsF.GetA_SC<PrgSuperscan>().Install(true);
            ProgramsF.GetA_SC<PrgMonoscan>().Install(true);
            VarG.aelita.virtualProtocols.RandomDirectVirt(false, true);
            // Chapter 4's call activates desert tower 3 (towerList[2]) for XANA, the tower the
            // superscan must find.
            ChapterLyokoAction.Call("", 4);
            Tour activated = VarG.desert.towerList[2];

            PrgSuperscan superscan = ProgramsF.GetA_SC<PrgSuperscan>();
            Assert.Contains("window opened: superscan", desk.Type("superscan"));
            Assert.Contains("research started", desk.Type("superscan.exe"));
            // The superscan already reports the tower as soon as the research starts, and still
            // reports it once its clip has ended.
            Assert.Same(activated, superscan.GetScannedTower(true));
            desk.Frames(1f); // the search's clip ends
            Assert.Same(activated, superscan.GetScannedTower(true));
            Assert.False(superscan.isResearching);

            PrgMonoscan monoscan = ProgramsF.GetA_SC<PrgMonoscan>();
            Assert.Contains("research started", desk.Type("monoscan")); // opened empty, it scans every tower in turn
            // The loop is capped at 20 rounds of 5f each, so a scan that never stops fails at the
            // next assertion instead of hanging the test.
            for (int i = 0; i < 20 && monoscan.graph.scanningStatus != ScanningStatus.isNotScanning; i++) desk.Frames(5f);
            Assert.Equal(ScanningStatus.isNotScanning, monoscan.graph.scanningStatus);
            Tour asked = VarG.mountain.towerList[4]; // a neutral tower
            // The tower asked for is under fog before it is scanned; after the scan the fog is
            // lifted.
            Assert.True(asked.fow.IsFowEnabled());
            desk.Type("monoscan.mountain.5");
            Assert.Same(asked, monoscan.GetScannedTower(true));
            desk.Frames(2f); // the tower comes in, then its scan
            Assert.True(monoscan.graph.scanCompleted);
            Assert.False(asked.fow.IsFowEnabled());
            // The info text shows the tower's universe ID plus one, so it counts from one.
            Assert.Contains(": " + (asked.inUniverseID + 1), monoscan.graph.infoTourTXT.text);
            Assert.Equal(Camps.GetByName(Camp.neutre).towerColorMonoscan, monoscan.graph.tourSprite.color); // shown in its camp's colour
            Assert.Contains("incorrect", desk.Type("monoscan.mountain.11"));
            Assert.Contains("incorrect", desk.Type("monoscan.atlantis.2"));
            // Both refused commands leave the scanned tower as mountain tower 5.
            Assert.Same(asked, monoscan.GetScannedTower(true));
        }
    

        [Fact]
        public void EnergyIsTransmittedToTheTowerTheSuperscanFoundAndShutDown()
        {
            Desk desk = Connected();
            ProgramsF.GetA_SC<PrgSuperscan>().Install(true);
            ChapterLyokoAction.Call("", 4); // XANA activates a tower
            Tour tower = VarG.desert.towerList[2];
            Assert.Contains("window opened: energy transmission", desk.Type("transm"));
            desk.Type("transm.to.forest.3");
            // Forest tower 3 was never analysed, so the transmission is refused with a fog message
            // and Jeremie does not activate it.
            Assert.Contains("SMALL_FOW_DETECTED", desk.Type("transm.exe")); // a tower not analysed
            Assert.False(VarG.forest.towerList[2].IsActivatedBy(Camp.jeremie));

            desk.Type("superscan");
            desk.Type("superscan.exe");
            // tsuperscan targets the tower the superscan found, desert tower 3, which the executed
            // transmission then activates for Jeremie.
            desk.Type("transm.to.tsuperscan");
            desk.Type("transm.exe");
            Assert.True(tower.IsActivatedBy(Camp.jeremie));
            desk.Type("transm.shutdown.desert.3");
            Assert.False(tower.IsActivatedBy(Camp.jeremie));
            // The shutdown deactivates the tower for Jeremie and brings his energy rate in it to
            // 0.
            Assert.Equal(0, tower.energyProfile.GetTauxByName(Camps.jeremie));
        }
    

        [Fact]
        public void AWarriorsCloneIsVirtualizedFollowsAWarriorAndIsDematerialized()
        {
            Desk desk = Connected();
            VarG.odd.virtualProtocols.RandomDirectVirt(false, true);
            desk.Type("clone");
            PrgVirtualCloning cloning = ProgramsF.GetA_SC<PrgVirtualCloning>();
            desk.Type("clone.ulrich");
            desk.Type("clone.to.odd");
            desk.Type("clone.evirt");
            // In t mode the clone's virt is refused, and the clone status stays empty.
            Assert.Equal(VirtualBuildStatus.empty, cloning.cloneStatus); // refused in the transfer mode

            desk.Type("transfptc");
            desk.Type("transfptc.mode.v");
            desk.Type("clone.evirt");
            Assert.Equal(VirtualBuildStatus.loading, cloning.cloneStatus);
            // Watch runs 2f of frames and returns what was written meanwhile; the creation message
            // must be among it.
            Assert.Contains("clone created", desk.Watch(2f)); // the scanner's bars load
            LyokoGuide clone = LyokoGuide.GetByName(Lex.virtualClone);
            // The clone appears in the sector of the warrior it was set to follow, Odd.
            Assert.Same(VarG.odd.GetGuide().GetTerritoire(), clone.GetTerritoire());

            Assert.Contains("enabled: clone's movement", desk.Type("clone.analyse"));
            Assert.True(cloning.autoMove);
            desk.Type("clone.stop");
            Assert.False(cloning.autoMove);
            Assert.Contains("window closed: virtual cloning", desk.Type("clone.demater"));
            // Dematerializing removes the clone's guide from the lookup and sets the clone status
            // back to empty.
            Assert.Null(LyokoGuide.GetByName(Lex.virtualClone));
            Assert.Equal(VirtualBuildStatus.empty, cloning.cloneStatus);
            desk.Type("transfptc.mode.t"); // the protocols' mode outlives a boot
        }
    

        [Fact]
        public void TheCombinedModeTakesOnlySurfaceTowersXanaActivatedOnceEach()
        {
            Desk desk = Connected();
            ChapterLyokoAction.Call("", 4); // XANA activates the desert's tower 3
            desk.Type("transm");
            PrgEnergyTransm transm = ProgramsF.GetA_SC<PrgEnergyTransm>();
            Assert.Contains("combined tower activation mode engaged", desk.Type("transm.mode.combine"));
            Tour tower = VarG.desert.towerList[2];
            // In combined mode only towers XANA activated are taken: forest tower 3 is refused as
            // unavailable.
            Assert.Contains("tower isn't available", desk.Type("transm.to.forest.3")); // a tower XANA did not activate
            Assert.Contains("SMALL_FOW_DETECTED", desk.Type("transm.to.desert.3")); // not analysed yet
            // Neither refusal adds a tower to the combine list.
            Assert.Empty(transm.graph.GetCombineEnabledTowers());

            ProgramsF.GetA_SC<PrgSuperscan>().Install(true);
            desk.Type("superscan");
            desk.Type("superscan.exe");
            desk.Type("transm.to.desert.3");
            // After the superscan has analysed it, desert tower 3 is the only tower in the combine
            // list.
            Assert.Equal(new[] { tower }, transm.graph.GetCombineEnabledTowers());
            Assert.Contains("already", desk.Type("transm.to.desert.3"));
            Assert.Contains("incorrect", desk.Type("transm.to.desert.11"));
            // Neither the repeated target nor the out-of-range one changes the list, so each tower
            // is held once.
            Assert.Equal(new[] { tower }, transm.graph.GetCombineEnabledTowers());
            desk.Type("transm.shutdown.desert.3");
            // Shutting the tower down removes it from the combine list.
            Assert.Empty(transm.graph.GetCombineEnabledTowers());
        }
    }
}
