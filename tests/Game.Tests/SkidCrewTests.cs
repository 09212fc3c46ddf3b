using IFSCL;
using IFSCL.Programs;
using Player;
using Xunit;

namespace Game.Tests
{
    /// <summary>The Skidbladnir's crew boarding and disembarking through the translation window.</summary>
    public class SkidCrewTests : System.IDisposable
    {
        public void Dispose() => Desk.Quit();

        /// <summary>The skid built in its garage, then Odd virtualized to the skid (he lands in Carthage) from the terminal.</summary>
        static Desk OddAtTheSkid()
        {
            Desk desk = SkidbladnirTests.Built();
            desk.Type("transf");
            desk.Type("transf.odd");
            desk.Frames(4f);
            desk.Type("link");
            desk.Type("scan.odd");
            desk.Frames(5f);
            desk.Type("virt.to.skid");
            desk.Type("virt.exe");
            desk.Frames(2f);
            return desk;
        }

        /// <summary>The com card's pod entry of the Skidbladnir, as its button's handler calls it.</summary>
        static void OnTheSkidsPod(LyokoGuerrier lw) =>
            lw.GetGuide().skidPodProfile.SetObjectiveFromCard(TypeButtonAction.carthagePendingTeleportation_skidbladnir);

        /// <summary>Odd sent onto the skid's pod, a mission started, the window opened in boarding mode and its transfer run.</summary>
        static Desk OddAboard()
        {
            Desk desk = OddAtTheSkid();
            OnTheSkidsPod(VarG.odd);
            ChapterLyokoAction.Call("", 4);
            desk.Type("sktrans");
            desk.Type("sktrans.exe");
            desk.Frames(4f); // the circles settle, then the frames fill
            return desk;
        }

        [Fact]
        public void AWarriorOnTheSkidsPodIsEnergizedAboardAndDrivesIt()
        {
            OddAboard();
            Assert.True(VarG.odd.IsInSkidbladnirOrNavskid(false));
            Assert.Same(VarG.odd, VarG.skidbladnir.seaDriver);
            Assert.False(VarG.odd.GetGuide().skidPodProfile.HasCurrentPod());
        }

        [Fact]
        public void TheWarriorsSelectedAboardAreEnergizedOut()
        {
            Desk desk = OddAboard();
            PrgSkidTrans trans = ProgramsF.GetAByOS<PrgSkidTrans>(OSTarget.SC);
            desk.Type("sktrans.dbq");
            Assert.Contains("selection: odd", desk.Type("sktrans.odd"));
            Assert.True(trans.IsLwSelected(VarG.odd));
            Assert.Contains("deselection: odd", desk.Type("sktrans.odd"));
            Assert.False(trans.IsLwSelected(VarG.odd));
            desk.Type("sktrans.all");
            Assert.True(trans.IsLwSelected(VarG.odd));
            desk.Type("sktrans.clear");
            Assert.Contains("no LW found", desk.Type("sktrans.exe"));
            Assert.True(VarG.odd.IsInSkidbladnirOrNavskid(false));

            desk.Type("sktrans.all");
            desk.Type("sktrans.exe");
            desk.Frames(2f);
            Assert.False(VarG.odd.IsInSkidbladnirOrNavskid(false));
            Assert.False(VarG.skidbladnir.IsThereDriver());
            Assert.True(VarG.odd.IsVirt());
        }

        [Fact]
        public void BoardingWantsAMissionAWarriorOnThePodAndInTheSkidsSector()
        {
            Desk desk = OddAtTheSkid();
            desk.Type("sktrans");
            OnTheSkidsPod(VarG.odd);
            Assert.Contains("Start a mission", desk.Type("sktrans.exe"));
            VarG.odd.GetGuide().skidPodProfile.SetObjectiveFromCard(TypeButtonAction.goBackToPodsEntrance);

            ChapterLyokoAction.Call("", 4);
            Assert.Contains("no LW found", desk.Type("sktrans.exe")); // Odd in Carthage, on no pod

            VarG.ulrich.virtualProtocols.RandomDirectVirt(false, true); // Ulrich in a sector of Lyoko, not the skid's
            desk.Frames(0.5f);
            OnTheSkidsPod(VarG.ulrich);
            Assert.Contains("no LW found", desk.Type("sktrans.exe"));
            desk.Frames(4f);
            Assert.False(VarG.ulrich.IsInSkidbladnirOrNavskid(false));
            Assert.False(VarG.skidbladnir.IsThereDriver());
        }
    }
}
