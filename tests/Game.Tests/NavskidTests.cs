using System.Linq;
using IFSCL;
using IFSCL.Programs;
using Player;
using Xunit;

namespace Game.Tests
{
    /// <summary>The navskids' control windows: opened by a ship button's click.</summary>
    public class NavskidTests : System.IDisposable
    {
        public void Dispose() => Desk.Quit();

        /// <summary>The Skidbladnir built with its navskids, Odd virtualized and aboard the navskid P, the translation window's ship buttons shown.</summary>
        static (Desk, FSkidTransPrefab) Boarded()
        {
            Desk desk = SkidbladnirTests.Built();
            VarG.odd.virtualProtocols.RandomDirectVirt(false, true);
            VarG.odd.GetGuide().vehicleProfile.GetIn_SkidbladnirOrNavskid(VarG.odd, VarG.navskidP);
            desk.Type("sktrans");
            return (desk, ProgramsF.GetAByOS<PrgSkidTrans>(OSTarget.SC).graph);
        }

        static void Click(Desk desk, FSkidTransPrefab view, string vessel)
        {
            view.btnSkidLw.First(b => b.name == "btnSkidLw_" + vessel).OnClick();
            desk.Frames(1.5f);
        }

        [Fact]
        public void TheShipButtonOpensItsNavskidsControlShowingThePilotAndTheNavskidGoesWithTheSkid()
        {
            var (desk, view) = Boarded();
            VarG.scLyoko.ConnectShell(true); // Carthage is Lyoko's core: its virtual shell connected
            Click(desk, view, "navskidP");
            PrgNavskidControl control = PrgNavskidControl.GetByNavskid(VarG.navskidP);
            Assert.True(control.IsOpen(true));
            Assert.Same(VarG.odd, control.graph.btnSkidLw.lgREF);
            Assert.Equal(VarG.navskidP.GetTranslatedName() + " " + VarG.odd.nomTraduit, control.GetDynamicTitleName());
            Assert.False(PrgNavskidControl.GetByNavskid(VarG.navskidR).IsOpen());

            desk.Type("skid.demater");
            Assert.False(VarG.navskidP.IsMater());
            Assert.False(control.IsOpen());
            Assert.False(VarG.odd.IsInSkidbladnirOrNavskid());
        }

        [Fact]
        public void AControlOpensOnlyForTheNavskidNamedMaterializedBehindAConnectedShell()
        {
            var (desk, view) = Boarded();
            PrgNavskidControl control = PrgNavskidControl.GetByNavskid(VarG.navskidP);
            view.btnSkidLw.First(b => b.name == "btnSkidLw_navskidP").OnClick(); // in Lyoko's core, its shell not connected
            Assert.Contains("virtual shell is missing", desk.Watch(1.5f));
            Assert.False(control.IsOpen());

            VarG.scLyoko.ConnectShell(true);
            Click(desk, view, "skidbladnir"); // the ship's own button names no navskid
            Assert.DoesNotContain(PrgNavskidControl.liste, c => c.IsOpen());
            Click(desk, view, "navskidR"); // no pilot aboard: opened with none
            PrgNavskidControl empty = PrgNavskidControl.GetByNavskid(VarG.navskidR);
            Assert.True(empty.IsOpen(true));
            Assert.Null(empty.graph.btnSkidLw.lgREF);
            Assert.Equal(VarG.navskidR.GetTranslatedName(), empty.GetDynamicTitleName());

            desk.Type("skid.demater");
            Click(desk, view, "navskidP"); // not materialized: no window
            Assert.DoesNotContain(PrgNavskidControl.liste, c => c.IsOpen());
        }
    }
}
