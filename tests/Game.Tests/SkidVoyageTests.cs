using System.Linq;
using IFSCL;
using IFSCL.Programs;
using Player;
using Xunit;

namespace Game.Tests
{
    /// <summary>The Skidbladnir driven at the terminal: its voyage to a Replika and back, the translation of a warrior aboard.</summary>
    public class SkidVoyageTests : System.IDisposable
    {
        public void Dispose() => Desk.Quit();

        /// <summary>The skid built in its garage, Odd virtualized and boarded as its driver.</summary>
        static Desk Boarded()
        {
            Desk desk = SkidbladnirTests.Built();
            VarG.odd.virtualProtocols.RandomDirectVirt(false, true);
            VarG.odd.GetGuide().vehicleProfile.GetIn_SkidbladnirOrNavskid(VarG.odd, VarG.skidbladnir);
            return desk;
        }

        /// <summary>Out of the garage to the sea, then along its heading (toward the Replika at 1500, 800) until it is in range.</summary>
        static void SailToReplika(Desk desk)
        {
            desk.Type("skid.do.undock");
            desk.Type("skid.to.sea");
            desk.Type("skid.cap.62");
            desk.Type("skid.hspeed.100");
            desk.Frames(14f);
            desk.Type("skid.hspeed.0");
        }

        [Fact]
        public void TheSkidSailsFromItsGarageIntoTheReplikaAndLeavesIt()
        {
            Desk desk = Boarded();
            SailToReplika(desk);
            Assert.Same(VarG.reseau, VarG.skidbladnir.GetGuide().GetTerritoire());
            desk.Type("skid.do.align");
            Assert.Equal(SkidAlignState.aligned, VarG.skidbladnir.alignState);
            desk.Type("skid.do.enter");
            Assert.Same(VarG.replikaParam, VarG.skidbladnir.GetGuide().GetTerritoire());
            Assert.Same(VarG.replikaParam, VarG.odd.GetGuide().GetTerritoire()); // its driver with it
            desk.Type("skid.do.leave");
            Assert.Same(VarG.reseau, VarG.skidbladnir.GetGuide().GetTerritoire());
            Assert.False(VarG.skidbladnir.IsInReplika());
        }

        [Fact]
        public void TheSkidMovesOnlyUndockedDivesFromAPassageTowerAndEntersOrLeavesOnlyAWorldInRange()
        {
            Desk desk = Boarded();
            desk.Type("skid.to.sea"); // docked in its garage: it stays
            Assert.Same(VarG.carthage, VarG.skidbladnir.GetGuide().GetTerritoire());
            desk.Type("skid.do.undock");
            desk.Type("skid.to.desert"); // through the tunnel, at the sector's first tower
            Assert.True(VarG.skidbladnir.IsNearTower(1));
            Assert.Contains("operation failed", desk.Type("skid.to.11"));
            desk.Type("skid.to.2");
            Assert.True(VarG.skidbladnir.IsNearTower(2));
            Assert.Contains("operation failed", desk.Type("skid.do.dive")); // not a passage tower
            desk.Type("skid.to.1");
            desk.Type("skid.do.dive");
            Assert.Same(VarG.reseau, VarG.skidbladnir.GetGuide().GetTerritoire());
            Assert.Contains("operation failed", desk.Type("skid.do.align")); // no world in range
            Assert.Contains("operation failed", desk.Type("skid.do.enter"));
            Assert.Contains("operation failed", desk.Type("skid.do.leave")); // not in a Replika
            Assert.Same(VarG.reseau, VarG.skidbladnir.GetGuide().GetTerritoire());
        }

        [Fact]
        public void AWarriorAboardIsTranslatedOnTheReplikaFromAPlayersTowerAndDetranslated()
        {
            Desk desk = Boarded();
            SailToReplika(desk);
            desk.Type("skid.do.enter");
            desk.Type("skid.to.1");
            VarG.replikaParam.GetSuperc().ConnectShell(true); // the Replika's shell connected, as its window does with the password
            desk.Type("skid.do.dock");
            Assert.True(VarG.skidbladnir.IsDockedToTower());
            ChapterLyokoAction.Call("", 4); // a mission started
            desk.Type("sktrans");
            desk.Type("sktrans.tsl");
            desk.Type("sktrans.odd");

            // A tower no camp of the player holds: no translation.
            Assert.Contains("no LW found", desk.Type("sktrans.exe"));
            desk.Frames(2f);
            Assert.False(VarG.odd.IsTranslatedOnReplika());

            Camps.jeremie.ActiverTour(VarG.replikaParam.towerList[0].inUniverseID, true); // the tower activated by the player
            desk.Type("sktrans.exe");
            desk.Frames(2f);
            Assert.True(VarG.odd.IsTranslatedOnReplika());
            desk.Type("rmap");
            desk.Type("rmap.odd"); // Odd leads: the call to action offers what the room he arrived in holds
            CallToActionManager callToAction = ProgramsF.GetA_SC<PrgReplikaFactoryMap>().graph.callToAction;
            Assert.True(callToAction.gameObject.activeSelf);
            Assert.Equal(new[] { MSG.GetWord("interactAny") }, callToAction.btnArray.Where(b => b.gameObject.activeSelf).Select(b => b.nameTXT.text));
            callToAction.btnArray[0].btn.onClick.Invoke(); // the room's card opens
            Assert.Equal(ElementTypes.ReplikaFactoryTranslationRoom, callToAction.popCardManager.current.pType);
            desk.Type("rmap");

            desk.Type("sktrans.dtl");
            desk.Type("sktrans.odd");
            desk.Type("sktrans.exe");
            desk.Frames(2f);
            Assert.False(VarG.odd.IsTranslatedOnReplika());
            Assert.True(VarG.odd.IsInSkidbladnirOrNavskid(true));
        }
    }
}
