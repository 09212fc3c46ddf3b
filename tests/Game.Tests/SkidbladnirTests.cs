using IFSCL;
using IFSCL.Programs;
using Player;
using Xunit;

namespace Game.Tests
{
    /// <summary>The Skidbladnir's jobs typed at the terminal of the start: its build, its control, its translation.</summary>
    public class SkidbladnirTests : System.IDisposable
    {
        public void Dispose() => Desk.Quit();

        /// <summary>
        /// The desk booted, the Lyoko connection made at once (its window's squares are not in the stand-in's view), then the
        /// skid's garage and the Skidbladnir with its four navskids built through the virtual builder as the player types them.
        /// </summary>
        internal static Desk Built()
        {
            Desk desk = VirtualWorldDeskTests.Connected();
            GameSceneTime.instance.timeUnitDuration = 0.5f; // the clock's time unit (a build's time) made short
            desk.Type("build");
            Compile(desk, "build.garageSkid", "garageskid.code.GRG27", "garageskid.energy.10", "garageskid.bpc.5.27");
            desk.Type("build");
            Compile(desk, "build.skid", "skid.code.SKD14", "skid.energy.30", "skid.bpc.7.14",
                "skid.order.mainAxis", "skid.order.propulsors", "skid.order.turboHelix", "skid.order.retroBrakes", "skid.order.stabilizers",
                "skid.order.shields", "skid.order.clamps", "skid.order.sonar", "skid.order.missiles", "skid.order.torpedos", "skid.order.digitalKey",
                "build.navskidp", "build.navskidr", "build.navskids", "build.navskidy",
                "navskidp.code.NV1S7", "navskidr.code.NV2S14", "navskids.code.NV3S21", "navskidy.code.NV4S28");
            return desk;
        }

        /// <summary>The lines typed into the open builder, its simulation, its compilation (a time unit a build), its confirm.</summary>
        static void Compile(Desk desk, params string[] lines)
        {
            foreach (string line in lines) desk.Type(line);
            desk.Type("build.sim");
            desk.Frames(1f);
            desk.Type("build.compile");
            desk.Frames(3f);
            desk.Type("build.exe");
        }

        [Fact]
        public void TheSkidbladnirIsRefusedUntilBuilt()
        {
            Desk desk = Desk.Boot();
            Assert.Contains("Unavailable", desk.Type("skid"));
            Assert.Contains("cannot be found", desk.Type("sktrans"));
            Assert.Contains("command unknown", desk.Type("skid.checkup"));
        }

        [Fact]
        public void TheSkidbladnirBuiltInItsGarageIsCheckedDockedTranslatesByModeAndIsDematerialized()
        {
            Desk desk = Built();
            Assert.True(VarG.skidbladnir.IsMater());
            Assert.True(VarG.skidbladnir.IsKindaDockedToGarage());
            Assert.Contains("digital key: functional state", desk.Type("skid.checkup"));

            desk.Type("skid.do.undock");
            Assert.False(VarG.skidbladnir.IsDocked());
            desk.Type("skid.do.dock");
            Assert.True(VarG.skidbladnir.IsKindaDockedToGarage());

            // No warrior aboard to drive it: moves and the autopilot are refused.
            Assert.Contains("operation failed", desk.Type("skid.to.garage"));
            Assert.Contains("autopilot unavailable", desk.Type("skid.autopilot.on"));
            Assert.False(VarG.skidbladnir.autopilot.isEnabled);

            PrgSkidTrans trans = ProgramsF.GetAByOS<PrgSkidTrans>(OSTarget.SC);
            Assert.Contains("window opened: energyze", desk.Type("sktrans"));
            Assert.Contains("Start a mission", desk.Type("sktrans.dbq"));

            ChapterLyokoAction.Call("", 4); // the story's attack: a tower XANA activated starts a mission
            Assert.Contains("selection is automatic", desk.Type("sktrans.odd"));
            Assert.Contains("energise out", desk.Type("sktrans.dbq"));
            Assert.Equal(SkidTransMode.debarquement, trans.skidTransMode);
            desk.Type("sktrans.odd"); // not aboard: no button of the ship holds him
            Assert.False(trans.IsLwSelected(VarG.odd));
            Assert.Contains("no LW found", desk.Type("sktrans.exe"));

            // Translation is for a skid inside a Replika only.
            Assert.Contains("window opened: anomaly", desk.Type("sktrans.tsl"));
            Assert.Equal(SkidTransMode.debarquement, trans.skidTransMode);
            Assert.Contains("window closed: energyze", desk.Type("sktrans"));

            desk.Type("skid.demater");
            Assert.False(VarG.skidbladnir.IsMater());
        }

        [Fact]
        public void ACompileTypedAgainDuringTheBuildIsRefusedAndTheBuildKeepsItsEnd()
        {
            Desk desk = VirtualWorldDeskTests.Connected();
            desk.Type("build");
            foreach (string line in new[] { "build.garageSkid", "garageskid.code.GRG27", "garageskid.energy.10", "garageskid.bpc.5.27", "build.sim" }) desk.Type(line);
            desk.Frames(1f);
            desk.Type("build.compile");
            Assert.True(ProgramsF.GetA_SC<PrgVirtualBuilder>().isBuilding);
            TimeUnitDateManager end = VarG.garageSkid.time_BuildEnds;

            Assert.Contains("build in progress", desk.Type("build.compile"));
            Assert.Same(end, VarG.garageSkid.time_BuildEnds);
            GameSceneTime.instance.timeUnitDuration = 0.5f; // the build's time made short
            desk.Frames(3f);
            desk.Type("build.exe");
            Assert.Equal(VirtualBuildStatus.b_isDone, VarG.garageSkid.GetStatus());
        }
    }
}
