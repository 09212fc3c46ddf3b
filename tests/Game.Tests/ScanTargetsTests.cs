/*
 * Checks the target forms that the `transm`, `clone` and `virt` terminal programs accept: the
 * tower located on the virtual map, the tower the superscan reports, the Skidbladnir, and the
 * tower it is docked at. The helpers build the setup step by step. `WithSkid` connects and
 * materialises the skid, `DockedInTheDesert` docks it at the desert's first tower, and `Located`
 * puts a map tower in view. The last test boots with none of these set up and checks the refusal
 * messages.
 */
using IFSCL;
using IFSCL.Programs;
using IFSCL.VirtualWorld;
using Player;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The target forms of the energy transmission, the virtual cloning and the virtualization typed at the terminal:
    /// the tower the virtual map shows, the one a scan window shows, the Skidbladnir and the tower it is docked at.
    /// </summary>
    public class ScanTargetsTests : System.IDisposable
    {
        /// <summary>
        /// Each test boots its own desk, and `Desk.Quit` closes it after the test.
        /// </summary>
        public void Dispose() => Desk.Quit();

        /// <summary>The desk booted with the Lyoko connection made at once and the Skidbladnir materialized as the builder's confirm does.</summary>
        static Desk WithSkid()
        {
            Desk desk = VirtualWorldDeskTests.Connected();
            // The garage is enabled before materialising the skid.
            VarG.carthageParam.EnableGarageSkid();
            VarG.skidbladnir.StartMaterialisation(false);
            return desk;
        }

        /// <summary>The skid taken to the desert as `skid.to.desert` does (its first tower), then docked there.</summary>
        static void DockedInTheDesert(Desk desk)
        {
            desk.Type("skid.do.undock");
            VarG.skidbladnir.TryGoToTunnel(VarG.desert);
            desk.Type("skid.do.dock");
            // Asserted here so that a failed dock shows up in the setup, not in the target checks
            // that follow.
            Assert.True(VarG.skidbladnir.IsDockedToTower());
        }

        /// <summary>The virtual map opened and a tower located on it: the map follows the tower.</summary>
        static void Located(Desk desk, string tower)
        {
            desk.Type("vmap");
            desk.Type("vmap." + tower);
            // One second lets the locator finish before the map's tower is read.
            desk.Frames(1f); // the locator's bar
        }

        [Fact]
        public void EnergyGoesToTheMapsTowerToTheSkidsTowerAndToTheSkid()
        {
            Desk desk = WithSkid();
            // The superscan is installed before being typed.
            ProgramsF.GetA_SC<PrgSuperscan>().Install(true);
            desk.Type("superscan");
            desk.Type("superscan.auto.on"); // every tower watched: no fog of war
            Located(desk, "forest.2");
            // The tower names are 1-based: "forest.2" is `towerList[1]`.
            Assert.Same(VarG.forest.towerList[1], Tour.GetVmapTower());

            desk.Type("transm");
            // The reply names the target as "tower 2", and the executed transmission activates it
            // for Jeremie.
            Assert.Contains("tower 2", desk.Type("transm.to.tmap"));
            desk.Type("transm.exe");
            Assert.True(VarG.forest.towerList[1].IsActivatedBy(Camp.jeremie));

            DockedInTheDesert(desk);
            // The desert's first tower (index 0) is reported as "tower 1".
            Assert.Contains("tower 1", desk.Type("transm.to.tskid"));
            desk.Type("transm.exe");
            Assert.True(VarG.desert.towerList[0].IsActivatedBy(Camp.jeremie));

            PrgEnergyTransm transm = ProgramsF.GetA_SC<PrgEnergyTransm>();
            Assert.Contains("targetting: skidbladnir", desk.Type("transm.skid"));
            // Targeting the skid switches the mode to combine, which hands the target to the
            // megascan.
            Assert.Equal(EnergyTransmitMode.combine, transm.energyTransmitMode);
            Assert.Contains("not enough combined tower", desk.Type("transm.exe")); // the megascan takes the skid as its target, but wants four towers
            Assert.Equal(EnergyTargetType.skidbladnir, ProgramsF.GetA_SC<PrgMegascan>().saved_combinedTowerTarget);
        }

        [Fact]
        public void AClonesTargetIsTheMapsTowerTheScansTowerTheSkidOrItsTowerWhereItAppears()
        {
            Desk desk = WithSkid();
            ProgramsF.GetA_SC<PrgSuperscan>().Install(true);
            ChapterLyokoAction.Call("", 4); // XANA activates the desert's tower 3
            desk.Type("superscan");
            // Run after the desert's tower 3 is activated, so "tsuperscan" resolves to the
            // desert's `towerList[2]`.
            desk.Type("superscan.exe");
            Located(desk, "forest.2");
            desk.Type("clone");
            PrgVirtualCloning cloning = ProgramsF.GetA_SC<PrgVirtualCloning>();
            desk.Type("clone.ulrich");
            desk.Type("clone.to.tmap");
            Assert.Same(VarG.forest.towerList[1], cloning.CRDclonage.GetTour());
            desk.Type("clone.to.tsuperscan");
            Assert.Same(VarG.desert.towerList[2], cloning.CRDclonage.GetTour());

            DockedInTheDesert(desk);
            desk.Type("clone.to.skid");
            // The skid target stores the vehicle, not a tower.
            Assert.Same(VarG.skidbladnir, cloning.CRDclonage.GetVehicle());
            desk.Type("clone.to.tskid");
            Assert.Same(VarG.desert.towerList[0], cloning.CRDclonage.GetTour());
            desk.Type("transfptc");
            desk.Type("transfptc.mode.v");
            // The clone is created in the docked tower's sector, after the protocols are set to
            // mode "v".
            desk.Type("clone.evirt");
            Assert.Contains("clone created", desk.Watch(2f));
            LyokoGuide clone = LyokoGuide.GetByName(Lex.virtualClone);
            Assert.Same(VarG.desert, clone.GetTerritoire());
            Assert.Same(VarG.desert.towerList[0], clone.GetClosestTower());
            desk.Type("clone.demater");
            desk.Type("transfptc.mode.t"); // the protocols' mode outlives a boot
        }

        [Fact]
        public void TheWarriorsAreVirtualizedAtTheTowerTheMapTheScanOrTheSkidNames()
        {
            Desk desk = WithSkid();
            ProgramsF.GetA_SC<PrgSuperscan>().Install(true);
            ChapterLyokoAction.Call("", 4);
            desk.Type("superscan");
            desk.Type("superscan.exe");
            DockedInTheDesert(desk);
            Located(desk, "forest.2");
            desk.Type("transf");
            desk.Type("transf.odd");
            // Four seconds for the transfer, then five more for the scan, before virtualization
            // targets are typed.
            desk.Frames(4f);
            desk.Type("link");
            desk.Type("scan.odd");
            desk.Frames(5f);

            // The last target typed replaces the earlier one, so "tmap" typed last puts Odd at the
            // forest's second tower.
            desk.Type("virt.to.tsuperscan");
            Assert.Same(VarG.desert.towerList[2], GameScene.gVirtData.tour);
            desk.Type("virt.to.tskid");
            Assert.Same(VarG.desert.towerList[0], GameScene.gVirtData.tour);
            desk.Type("virt.to.tmap");
            Assert.Same(VarG.forest.towerList[1], GameScene.gVirtData.tour);
            Assert.Contains("virt: proc. completed", desk.Type("virt.exe"));
            LyokoGuide odd = VarG.odd.GetGuide();
            Assert.Same(VarG.forest, odd.GetTerritoire());
            Assert.Same(VarG.forest.towerList[1], odd.GetClosestTower());
        }

        [Fact]
        public void TheTargetsAreRefusedWithNoTowerOnTheMapNoSkidOrASkidNotDockedAtATower()
        {
            // Booted without connecting through `WithSkid`, so there is no skid and no located
            // tower.
            Desk desk = Desk.Boot();
            desk.Type("lyokoc");
            ProgramsF.GetAByOS<PrgLyokoConnect>(OSTarget.SC).DoConnexion(true, direct: true);
            desk.Type("transm");
            desk.Type("clone");
            desk.Type("virt");
            foreach (string program in new[] { "transm", "clone", "virt" })
                Assert.Contains("no tower selected", desk.Type(program + ".to.tmap"));

            PrgEnergyTransm transm = ProgramsF.GetA_SC<PrgEnergyTransm>();
            Assert.Contains("skidbladnir isn't ready", desk.Type("transm.skid"));
            // The refused skid target leaves the target type on tower.
            Assert.Equal(EnergyTargetType.tower, transm.energyTargetType);
            foreach (string line in new[] { "clone.to.skid", "clone.to.tskid", "virt.to.skid", "virt.to.tskid" })
                Assert.Contains("'skidbladnir' cannot be found", desk.Type(line));

            VarG.carthageParam.EnableGarageSkid();
            VarG.skidbladnir.StartMaterialisation(false); // in its garage, not at a tower
            // Each refusal leaves its program's target unset: no solo tower, no clone coordinates
            // and no virtualization tower.
            Assert.Contains("hasn't any previous docked tower", desk.Type("transm.to.tskid"));
            Assert.Null(transm.latestSoloTower);
            Assert.Contains("isn't docked to a tower", desk.Type("clone.to.tskid"));
            Assert.Null(ProgramsF.GetA_SC<PrgVirtualCloning>().CRDclonage);
            Assert.Contains("isn't docked to a tower", desk.Type("virt.to.tskid"));
            Assert.Null(GameScene.gVirtData.tour);
        }
    }
}
