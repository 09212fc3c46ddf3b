/*
 * Boots one desk through an xUnit class fixture and types command words into its terminal,
 * checking the text the terminal answers and the state of the programs it drives. Every test in
 * the class shares that desk, and tests run one at a time against it, so each test closes the
 * windows it opens and puts back in a finally block any flag, disc, install or camera it changes.
 * The helper methods cover the repeated shapes: a line that must be refused, a word that toggles a
 * program's window, and a job run from the laptop's desk. `Type` returns the terminal's output for
 * one line, and `Frames` advances the game by the given seconds so that timed work can finish.
 */
using System;
using System.Linq;
using IFSCL;
using IFSCL.Database;
using IFSCL.Programs;
using IFSCL.Programs.TryoN;
using IFSCL.RealWorld;
using Player;
using Xunit;

namespace Game.Tests
{
    /// <summary>The command families of the desk's programs, typed into the booted desk's terminal.</summary>
    public class CommandFamiliesTests : IClassFixture<CommandFamiliesTests.BootedDesk>
    {
        /// <summary>
        /// xUnit builds one instance for the whole class and disposes it after the last test, so
        /// the desk boots once and quits once.
        /// </summary>
        public sealed class BootedDesk : System.IDisposable
        {
            public readonly Desk Desk = Desk.Boot();
            public void Dispose() => Desk.Quit();
        }

        readonly Desk desk;

        /// <summary>
        /// xUnit passes in the shared fixture, so every test gets the same booted desk.
        /// </summary>
        public CommandFamiliesTests(BootedDesk booted)
        {
            desk = booted.Desk;
        }

        /// <summary>
        /// Resolves the program instance through `ProgramsF.GetA_SC`. The laptop's programs are
        /// reached instead through `GetA_LP`, inside `OnTheLaptop`.
        /// </summary>
        static T Sc<T>() where T : ProgramsF => ProgramsF.GetA_SC<T>();

        /// <summary>
        /// Sets what the CD player holds. Disc-gated words such as cearth and reboot check this, so
        /// every test that sets it puts it back to none in a finally block.
        /// </summary>
        static void SetCd(CdContentType content) => Sc<PrgCdPlayer>().graph.selectedType = content;

        /// <summary>Types a line no handler takes: the terminal says so and keeps it in the field, which is emptied for the next line.</summary>
        void Unknown(string line)
        {
            Assert.Contains("command unknown", desk.Type(line));
            // Clears the input field so that the refused text does not stay there when the next
            // line is typed.
            desk.Terminal.graph.SetInputFieldText("");
        }

        /// <summary>Types the word that opens a program, checks it opened, types it again and checks it closed.</summary>
        void OpensAndCloses<T>(string word) where T : ProgramsF
        {
            // The window must start closed, or the toggle below would close it instead of opening
            // it. The word is passed as the assertion message so a failure names it.
            Assert.False(Sc<T>().IsOpen(), word);
            Assert.Contains("window opened: ", desk.Type(word));
            Assert.True(Sc<T>().IsOpen(), word);
            // The same word typed on an open window closes it, and that closing is what the last
            // assertion checks.
            desk.Type(word);
            Assert.False(Sc<T>().IsOpen(), word);
        }

        [Fact]
        public void TelephoneDialsANumberAndTheVoiceModifierAnswersOnlyWhenPlugged()
        {
            PrgTelephone phone = Sc<PrgTelephone>();
            desk.Type("telephone");
            Assert.True(phone.IsOpen());
            desk.Type("telephone.1234567");
            // The seven typed digits are shown in pairs joined by dashes, with the odd last digit
            // alone: 1234567 becomes 12-34-56-7.
            Assert.Equal("12-34-56-7", phone.graph.txtnumero.text);

            // `voiceModifierPlugged` is static and outlives this test, so it is restored in the
            // finally even if the refusal check fails.
            PrgTelephone.voiceModifierPlugged = false;
            try { Unknown("voice"); }
            finally { PrgTelephone.voiceModifierPlugged = true; }
            desk.Type("voice");
            // With the modifier plugged, voice starts the phone's `mvoiceProc` procedure.
            Assert.True(phone.mvoiceProc.IsRunning());
            desk.Type("voice.dunbar");
            desk.Type("voice.stern"); // taken once the first voice's faces have gone round
            Assert.Equal(VoixAppel.stern, phone.imitationVoix);
            // One second of frames lets the voice load finish, so `voiceLoad` is false and the
            // portrait sprite has moved on.
            desk.Frames(1f);
            Assert.False(phone.voiceLoad);
            Assert.Contains("_earth", phone.graph.mvoix_portrait.sprite.name); // the faces went round

            // Typing the program word again closes the window, leaving the phone closed for the
            // other tests.
            desk.Type("telephone");
            Assert.False(phone.IsOpen());
        }

        [Fact]
        public void ProgramsOfTheDeskOpenAndCloseByTheirWords()
        {
            OpensAndCloses<PrgVirtualPacker>("vpackm");
            // A pack of three versions on the desktop, loaded by its name: its history shows a row a version.
            var pack = new VPackFile("famipack", 3, VPackFile.VPackFileType.beta, "");
            // Registers the pack on the desktop folder data, so that vpackm.famipack can find a
            // file of that name to load.
            DesktopFolderDB.folderData.AddFile(FolderFileREF.Create(pack.nom, DesktopFileType.Binary, SubFolderType.EarthBrowser, pack.UUID, true, false), false);
            desk.Type("vpackm");
            desk.Type("vpackm.famipack");
            // Only active branch rows are counted, and a pack of three versions yields exactly
            // three.
            Assert.Equal(3, Sc<PrgVirtualPacker>().graph.historyBox._historyGraph.branches.Count(b => b.gameObject.activeSelf));
            desk.Type("vpackm");
            OpensAndCloses<PrgScanners>("scanners");
            OpensAndCloses<PrgSurveillance>("surv");
            OpensAndCloses<PrgLyokoConnect>("lyokoc");
            OpensAndCloses<PrgCdPlayer>("cederom");
            OpensAndCloses<PrgMacroCodeEditor>("macroc");
            OpensAndCloses<PrgConsoleCode>("struct");
            OpensAndCloses<PrgWebBrowser>("web");
            // The output of the three lines is joined so that one check covers them all. A second
            // web.home typed while already home must still leave the home page as the current one.
            Assert.DoesNotContain("Exception", desk.Type("web") + desk.Type("web.home") + desk.Type("web.home"));
            Assert.Same(Sc<PrgWebBrowser>().graph.homePage, Sc<PrgWebBrowser>().graph.current);
            desk.Type("web");
            // The files window is a folder program, reached through `PrgFolder.GetSpecific` rather
            // than through `Sc`.
            desk.Type("files");
            Assert.True(PrgFolder.GetSpecific(OSTarget.scOs, FolderType.files).IsOpen());
            desk.Type("files");
            Assert.False(PrgFolder.GetSpecific(OSTarget.scOs, FolderType.files).IsOpen());
            OpensAndCloses<PrgNetControl>("netcontrol");
            // Its button connects the antenna: the slowdown then asks for a target.
            desk.Type("netcontrol");
            // Before the antenna is connected, netcontrol.exe only opens the anomaly window.
            Assert.Contains("window opened: anomaly", desk.Type("netcontrol.exe"));
            // Clicking the window's button with null event data connects the antenna, so the next
            // exe reaches the target check.
            Sc<PrgNetControl>().graph.GetComponentInChildren<UnityEngine.UI.Button>().OnPointerClick(null);
            // The antenna is disconnected in the finally so that later tests find it off, even
            // when this assertion fails.
            try { Assert.Contains(MSG.GetSentence("targetNotSpecified"), desk.Type("netcontrol.exe")); }
            finally { RealWorldStage.instance.ConnectKadicAntenna(false, false); }
            desk.Type("netcontrol");
            OpensAndCloses<PrgVideoRecorder>("recorder");
        }

        [Fact]
        public void ScStatusTurnsTheCooldownOff()
        {
            desk.Type("scstat");
            Assert.True(Sc<PrgScStatus>().IsOpen());
            // The cooldown subcommand switches `SupercTemperature`'s working cooldown off.
            desk.Type("scstat.cooldown.off");
            Assert.False(SupercTemperature.instance.GetWorkingCooldown());
            FScStatusPrefab view = Sc<PrgScStatus>().graph;
            desk.Type("scstat.circuits");
            // The first circuits line plays the show-cards state on the animator's CardsLayer.
            Assert.True(view.mainAnim.GetCurrentAnimatorStateInfo(view.mainAnim.GetLayerIndex("CardsLayer")).IsName("scStatus_showCards"));
            desk.Type("scstat.circuits");
            // The second circuits line toggles to the hide-cards state and clears
            // `circuitsDisplayed`.
            Assert.True(view.mainAnim.GetCurrentAnimatorStateInfo(view.mainAnim.GetLayerIndex("CardsLayer")).IsName("scStatus_hideCards"));
            Assert.False(Sc<PrgScStatus>().circuitsDisplayed);
            desk.Type("scstat");
            Assert.False(Sc<PrgScStatus>().IsOpen());
        }

        [Fact]
        public void HyperscanSearchesTheEarthUntilStopped()
        {
            PrgHyperscan hyperscan = Sc<PrgHyperscan>();
            desk.Type("hyperscan");
            Assert.True(hyperscan.IsOpen());
            // hyperscan.exe starts a search, which loads a continent, so `lastContinentLoaded` is
            // no longer none.
            desk.Type("hyperscan.exe");
            Assert.True(hyperscan.isResearching);
            Assert.NotEqual(Continent.none, hyperscan.graph.lastContinentLoaded);
            // The stop subcommand ends the search while leaving the window open.
            desk.Type("hyperscan.stop");
            Assert.False(hyperscan.isResearching);
            desk.Type("hyperscan");
            Assert.False(hyperscan.IsOpen());
        }

        /// <summary>Runs a job at the laptop's desk, booted and looked at, then turns back to the supercomputer's.</summary>
        void OnTheLaptop(Action job)
        {
            // Boots the laptop, points the camera at its desk and lets one second pass, so that
            // typed lines then reach the laptop's terminal.
            PupitreLp.instance.Boot(true);
            CameraBrain.instance.SwitchPupitreCam(PupitreType.Pupitre3);
            desk.Frames(1f);
            // The finally switches the camera back to the supercomputer's desk even when an
            // assertion inside the job throws, so later tests are not left on the laptop.
            try { job(); }
            finally { CameraBrain.instance.SwitchPupitreCam(PupitreType.SC); }
        }

        [Fact]
        public void TryoNetRefusesToRunWithoutASchematic()
        {
            // The supercomputer's desk refuses tryonet, while the laptop takes it.
            Unknown("tryonet"); // on the desks with a floppy drive only
            OnTheLaptop(() =>
            {
                PrgTryoNet tryo = ProgramsF.GetA_LP<PrgTryoNet>();
                Assert.DoesNotContain("Exception", desk.Type("tryonet"));
                Assert.True(tryo.IsOpen());
                // With no schematic loaded, tryonet.exe answers with the state message and leaves
                // the network OFFLINE.
                Assert.Contains(MSG.GetState("noSchematicsLoaded"), desk.Type("tryonet.exe"));
                Assert.Equal(TryoNetState.OFFLINE, tryo.tryoNetwork.state);
                desk.Type("tryonet");
                Assert.False(tryo.IsOpen());
            });
        }

        [Fact]
        public void CryptosmasherBoostsAndPowersDown()
        {
            PrgCryptosmasher crypto = Sc<PrgCryptosmasher>();
            desk.Type("crypto");
            Assert.True(crypto.IsOpen());
            // boost and unboost switch the graph's `boosted` flag on and off in turn.
            desk.Type("crypto.boost");
            Assert.True(crypto.graph.boosted);
            desk.Type("crypto.unboost");
            Assert.False(crypto.graph.boosted);
            desk.Type("crypto");
            Assert.False(crypto.IsOpen());
        }

        [Fact]
        public void CryptosmasherRefusesACodeTypedWhileNoCalculationWasAsked()
        {
            desk.Type("crypto");
            // The current code is typed while no calculation was asked, so it must be refused with
            // the invalid-code text rather than throwing.
            string typed = desk.Type("crypto." + PrgCryptosmasher.currentCode);
            Assert.Contains("cryptocode is invalid", typed);
            Assert.DoesNotContain("Exception", typed);
            desk.Type("crypto");
            Assert.False(Sc<PrgCryptosmasher>().IsOpen());
        }

        [Fact]
        public void OnTheLaptopTheEmptyFloppyDriveOpensOnEjectAndClosesOnInsert()
        {
            OnTheLaptop(() =>
            {
                var drive = PupitreLp.instance.fdPlayer;
                // The drive must be empty, because the test checks the tray moving without a disk
                // in it.
                Assert.False(drive.HasCurrentItem());
                desk.Type("fd");
                desk.Type("fd.eject");
                // Two seconds of frames let the tray's animation reach the opened status.
                desk.Frames(2f);
                Assert.Equal(OpenCloseStatus.opened, drive.interactiveElement.openCloseStatus);
                desk.Type("fd.insert");
                // After insert, two more seconds of frames let the tray close again.
                desk.Frames(2f);
                Assert.Equal(OpenCloseStatus.closed, drive.interactiveElement.openCloseStatus);
                desk.Type("fd");
            });
        }

        [Fact]
        public void TheMcodeAliasIsTakenAsMacroc()
        {
            desk.Type("cederom");
            // mcode used as the syncfrom target must be taken as macroc, so the line is not
            // refused.
            Assert.DoesNotContain("command unknown", desk.Type("cederom.syncfrom.mcode"));
            desk.Type("cederom");
            Assert.False(Sc<PrgCdPlayer>().IsOpen());
        }

        [Fact]
        public void ElevatorGoesToTheLabAndOpensItsDoor()
        {
            desk.Type("elevator");
            Assert.True(Sc<PrgElevator>().IsOpen());
            // The lab is position index 1. Three seconds of frames let the car arrive, stop moving
            // and open its door.
            desk.Type("elevator.lab");
            desk.Frames(3f);
            Assert.Equal(1, Elevator3D.instance.positionIndex);
            Assert.False(Elevator3D.instance.isMoving);
            Assert.False(Elevator3D.instance.IsClosed());
            // Typing elevator again closes the window, which the next tests need closed.
            desk.Type("elevator");
        }

        [Fact]
        public void OnTheLaptopNetHackAddsOnlyWorkingRelaysAndTheFloppyPlayerWantsADisk()
        {
            OnTheLaptop(() =>
            {
                desk.Type("nethack");
                Assert.True(ProgramsF.GetA_LP<PrgNetHack>().IsOpen());
                NetHack3D map = NetHack3D.instance;
                string working = map.workingRelaysAdresses.First();
                // A working relay address is taken by set and becomes the only added relay.
                desk.Type("nethack.set." + working);
                Assert.Equal(new[] { working }, map.addedRelays);
                // A broken address is one listed in `allRelayAddresses` but not in
                // `workingRelaysAdresses`.
                string broken = map.allRelayAddresses.First(a => !map.workingRelaysAdresses.Contains(a));
                desk.Type("nethack.set." + broken);
                // Setting the broken address leaves the added list unchanged at the single working
                // relay.
                Assert.Equal(new[] { working }, map.addedRelays);
                desk.Type("nethack");

                desk.Type("fd");
                Assert.True(ProgramsF.GetA_LP<PrgFdPlayer>().IsOpen());
                // With no disk in the laptop's floppy player, fd.exe opens only the anomaly
                // window.
                Assert.Contains("window opened: anomaly", desk.Type("fd.exe"));
                desk.Type("fd");
                Assert.False(ProgramsF.GetA_LP<PrgFdPlayer>().IsOpen());
            });
        }

        [Fact]
        public void DiscProgramsAnswerOnlyWhileTheirDiscIsInTheCdPlayer()
        {
            // Without a disc in the CD player the cearth word is refused. Each later word works
            // only once its own disc is set.
            Unknown("cearth");
            SetCd(CdContentType.codearth);
            try
            {
                OpensAndCloses<PrgCodeEarth>("cearth");
                SetCd(CdContentType.codelibe);
                OpensAndCloses<PrgCodeLiberator>("cliberator");
                SetCd(CdContentType.frontierExpress);
                OpensAndCloses<PrgFrontierExpress>("frontex");
                SetCd(CdContentType.V_Team);
                OpensAndCloses<PrgVideoWebmPlayer>("video");
                // A booted desk launches the disc: an install disc starts its install.
                Sc<PrgMonoscan>().Uninstall(true);
                SetCd(CdContentType.progMonoscan);
                desk.Type("cederom");
                desk.Type("cederom.exe");
                // cederom.exe with an install disc sets the CD player's action to install.
                Assert.Equal(CdAction.install, Sc<PrgCdPlayer>().graph.cdAction);
                desk.Type("cederom");
            }
            finally { SetCd(CdContentType.none); Sc<PrgMonoscan>().Install(true); }
        }

        [Fact]
        public void RebootRunsOnlyWhileTheStarSystemDiscIsInTheCdPlayer()
        {
            // Without the star system disc the reboot word is refused.
            Unknown("reboot");
            SetCd(CdContentType.starsystem);
            PrgReboot reboot = Sc<PrgReboot>();
            try
            {
                desk.Type("reboot");
                Assert.True(reboot.running);
                // The sequence ends by opening the reboot's window over the windows it reopened.
                for (int i = 0; i < 10 && !(reboot.IsOpen(true) && desk.Terminal.IsOpen(true)); i++) desk.Frames(1f);
                Assert.True(reboot.IsOpen(true));
                Assert.True(desk.Terminal.IsOpen(true));
            }
            finally { reboot.CloseWin(true); SetCd(CdContentType.none); }
        }

        [Fact]
        public void RemoteStatusOpensOnceInstalledUnlessTheStoryTurnedItOff()
        {
            // Installed here and uninstalled in the finally, so the program is present only during
            // this test.
            Sc<PrgRemoteStatus>().Install(true);
            StoryConstant off = StoryConstantList.GetREF(StoryConstantType.isDLC_RemoteStatusDeactivated);
            try
            {
                OpensAndCloses<PrgRemoteStatus>("remotestatus");
                off.Set(true);
                // With the story constant set, the word answers with the error bubble and opens no
                // window.
                Assert.Contains("bubble (botError)", desk.Type("remotestatus"));
                Assert.False(Sc<PrgRemoteStatus>().IsOpen());
            }
            finally { off.Set(false); Sc<PrgRemoteStatus>().Uninstall(true); }
        }

        [Fact]
        public void MapsCentreAndSwapWhatTheyShowByTheirWords()
        {
            desk.Type("gmap");
            Assert.True(Sc<PrgGMap>().IsOpen());
            desk.Type("tv");
            // Syncing the map from the TV opens one receiving mini window inside the map.
            desk.Type("gmap.syncfrom.tv"); // the receiving mini window fills its bar, then ends (the screen shows nothing to locate)
            Assert.Single(Sc<PrgGMap>().graph.GetComponentsInChildren<MiniWindow>());
            // Ten seconds of frames let that mini window fill its bar and close, leaving none.
            desk.Frames(10f);
            Assert.Empty(Sc<PrgGMap>().graph.GetComponentsInChildren<MiniWindow>());
            desk.Type("tv");
            // factory enables the RTS camera, selects the factory and centres the camera on its
            // position.
            desk.Type("gmap.factory");
            Assert.True(GlobalMap3D.instance.rtsCam.enabled);
            Assert.Same(GlobalMap3D.instance.factory, GlobalMap3D.selectedGameObject);
            Assert.Equal(GlobalMap3D.instance.factory.transform.position, GlobalMap3D.instance.rtsCam.LookAt);
            desk.Type("gmap");
            // Closing gmap turns the RTS camera off again.
            Assert.False(GlobalMap3D.instance.rtsCam.enabled);

            desk.Type("seamap");
            // hubs toggles `displaysHubsInfo` on and off in turn.
            desk.Type("seamap.hubs");
            Assert.True(Sc<PrgSeaMap>().graph.displaysHubsInfo);
            desk.Type("seamap.hubs");
            Assert.False(Sc<PrgSeaMap>().graph.displaysHubsInfo);
            desk.Type("seamap.lyk05");
            // A map word selects the matching sea map object as the current target.
            Assert.Equal(VarG.scLyoko.cached_SmapObject.gameObject, Sc<PrgSeaMap>().GetCurrentTarget());
            // A route from 2500 to 4000 must find hubs, so the no-hub text is absent.
            Assert.DoesNotContain("no hub found at all", desk.Type("seamap.route.2500.4000"));
            desk.Type("seamap");
            Assert.False(Sc<PrgSeaMap>().IsOpen());
        }

        [Fact]
        public void CodeProgramsSearchAGlyphSwitchATransferModeAndPrepareTheTimeReset()
        {
            desk.Type("masterc");
            // A glyph number starts a search, and 1.5 seconds of frames are enough for it to be
            // entered as the first glyph.
            desk.Type("masterc.12");
            FMasterCodeSolverPrefab solver = Sc<PrgMasterCodeSolver>().graph;
            Assert.True(solver.isResearching);
            desk.Frames(1.5f);
            Assert.Equal((CodeGlyphType)12, solver.enteredGlyphs[0]);
            // reset empties the entered glyphs. The stored master code is then typed glyph by
            // glyph, each with its own 1.5 seconds of search.
            desk.Type("masterc.reset");
            foreach (CodeGlyphType glyph in VarG.persistant.masterCode)
            {
                desk.Type("masterc." + (int)glyph);
                desk.Frames(1.5f);
            }
            // The full code is granted, and the solver window ends up closed.
            Assert.Contains(MSG.GetWord("granted"), desk.Type("masterc.exe"));
            Assert.False(Sc<PrgMasterCodeSolver>().IsOpen());

            desk.Type("transfptc");
            // mode.v sets `transferPtcModeVirtual`, and mode.t clears it.
            desk.Type("transfptc.mode.v");
            Assert.True(VarG.otherData.transferPtcModeVirtual);
            desk.Type("transfptc.mode.t");
            Assert.False(VarG.otherData.transferPtcModeVirtual);
            desk.Type("transfptc");
            Assert.False(Sc<PrgTransferProtocols>().IsOpen());

            PrgConsoleCode console = Sc<PrgConsoleCode>();
            desk.Type("fenleren");
            Assert.True(console.IsOpen());
            // The fenleren word opens the code console set to the fenleren config.
            Assert.Equal(ConfigConsoleType.fenleren, console.configConsole);
            desk.Type("fenleren");
            Assert.False(console.IsOpen());

            // Started while the game is paused, the console's typing types nothing and has ended once a frame has passed.
            desk.Type("fenleren");
            desk.Frames(1f);
            // The pause is on only while `StartCR` is called, so the typing starts paused and then
            // runs once the game is unpaused.
            VarG.modePause = true;
            console.graph.StartCR();
            VarG.modePause = false;
            desk.Frames(0.1f);
            Assert.False(console.graph.IsTyping());
            // Run while its procedure is off, the console only says so: no time reset window opens.
            GestionnaireProcedures.fenleren.DesactiverFromGestionnaire();
            // The console answers with the noinit word, and no return-to-the-past window appears.
            Assert.Contains(MSG.GetWord("noinit"), desk.Type("fenleren.exe"));
            Assert.False(Sc<PrgFenleren>().IsOpen());
            desk.Type("fenleren");
            Assert.False(console.IsOpen());

            // The console's intro ends in its procedure; the countdown it opens runs (with the cooling on) and a reset now ends it.
            SupercTemperature.instance.SetWorkingCooldown(true);
            desk.Type("fenleren");
            desk.Frames(1f);
            PrgFenleren rttp = Sc<PrgFenleren>();
            // With the procedure active and the cooling on, fenleren.exe opens the
            // return-to-the-past window.
            Assert.Contains("window opened: return to the past", desk.Type("fenleren.exe"));
            desk.Frames(2f);
            Assert.False(VarG.otherData.isRttpFreezed);
            // rttp.now ends the countdown. Six seconds of frames then close the window and start
            // the reuse timer.
            desk.Type("rttp.now");
            desk.Frames(6f);
            Assert.False(rttp.IsOpen());
            Assert.True(FenlerenCore.instance.time_TillReuse.IsRUNNING());
        }

        [Fact]
        public void TheMasterCodeSolverChecksTheCodeOnlyOnceItsLastGlyphSearchEnded()
        {
            desk.Type("masterc");
            var code = VarG.persistant.masterCode;
            for (int i = 0; i < code.Count; i++)
            {
                // Every glyph but the last gets its 1.5 seconds, so the exe below arrives while
                // the last glyph is still being searched.
                desk.Type("masterc." + (int)code[i]);
                if (i < code.Count - 1) desk.Frames(1.5f);
            }
            // The last glyph is still being searched: the check waits for it instead of failing on five glyphs.
            string early = desk.Type("masterc.exe");
            // The expected text is the in-progress state with [X] replaced by the code solver's
            // window title.
            Assert.Contains(MSG.GetState("researchXInProgress").Replace("[X]", MSG.GetWindowTitleName(ProgramConfigName.Codesolver)), early);
            Assert.DoesNotContain(MSG.GetWord("failed"), early);
            desk.Frames(1.5f);
            Assert.Contains(MSG.GetWord("granted"), desk.Type("masterc.exe"));
            // Waits up to ten one-second steps for the solver's auto-close to reach closed.
            for (int i = 0; i < 10 && Sc<PrgMasterCodeSolver>().etat != OpenCloseStatus.closed; i++) desk.Frames(1f); // its auto-close runs out
            Assert.Equal(OpenCloseStatus.closed, Sc<PrgMasterCodeSolver>().etat);
        }

        [Fact]
        public void TheFranzDiaryAnswersOnlyOnceThePlayerHasIt()
        {
            Unknown("df");
            // The possession flag is put back to false in the finally, so later tests see the
            // diary as absent again.
            VarG.otherData.diaryF_possessed = true;
            try { OpensAndCloses<PrgJournalFranz>("df"); }
            finally { VarG.otherData.diaryF_possessed = false; }
        }

        [Fact]
        public void HandlersNothingCalledBeforeNowAnswerInTheChain()
        {
            // Each of these words must open and then close its program.
            OpensAndCloses<PrgCamUsine>("cameras");
            OpensAndCloses<PrgHolo>("holomap");
            OpensAndCloses<PrgAudioPlayer>("audiop");
        }

        [Fact]
        public void FamiliesRefuseWhatTheStoryOrTheVirtualWorldDoesNotAllowYet()
        {
            // buildcodes answers with the impossibility popup and does not open the whiteboard.
            Assert.Contains("popup (WhiteboardBuildCodeImpossible)", desk.Type("buildcodes"));
            Assert.False(Sc<PrgWhiteboard>().IsOpen());

            SetCd(CdContentType.cd4);
            try
            {
                // With the cd4 disc in, supersonar opens only the anomaly window, not its program.
                string noSkid = desk.Type("supersonar");
                Assert.Contains("window opened: anomaly", noSkid);
                Assert.False(Sc<PrgSupersonar>().IsOpen());
            }
            finally { SetCd(CdContentType.none); }

            // rmap and rplan are likewise refused with the anomaly window, and their programs stay
            // closed.
            Assert.Contains("window opened: anomaly", desk.Type("rmap"));
            Assert.False(Sc<PrgReplikaFactoryMap>().IsOpen());
            Assert.Contains("window opened: anomaly", desk.Type("rplan"));
            Assert.False(Sc<PrgReplikaFactoryPlan>().IsOpen());

            // transporter is refused until `carthageDiscovered` is set. The finally clears the
            // flag again.
            Unknown("transporter");
            VarG.otherData.carthageDiscovered = true;
            try
            {
                // Once accepted, transporter still opens no transporter window.
                Assert.DoesNotContain("command unknown", desk.Type("transporter"));
                Assert.False(Sc<PrgCarthageTransporter>().IsOpen());
                Assert.DoesNotContain("Exception", desk.Type("sensors.countdown"));
                // sensors.countdown must not throw and must not start the maze countdown.
                Assert.False(VarG.scLyoko.mazeManager.CU_Maze.IsRunning());
                Assert.Contains("window opened: virtual shell", desk.Type("carthage"));
                // The virtual shell opened by carthage shows LYOKO in its upper title.
                Assert.Equal("LYOKO", PrgVirtualShell.GetByMV(VarG.scLyoko).graph.upperTitle.GetComponentInChildren<TMPro.TextMeshProUGUI>().text);
                Assert.Contains("window closed: virtual shell", desk.Type("carthage"));
            }
            finally { VarG.otherData.carthageDiscovered = false; }
        }

        [Fact]
        public void APhoneNumberPassesBeforeTheRangeGuardThatRefusesItToTheLaterFamilies()
        {
            desk.Type("telephone");
            // The telephone takes the seven digits as a number.
            desk.Type("telephone.1234567");
            Assert.Equal("12-34-56-7", Sc<PrgTelephone>().graph.txtnumero.text);
            desk.Type("telephone");

            desk.Type("elevator");
            int floor = Elevator3D.instance.positionIndex;
            // The same number given to elevator is refused with the incorrect-value text, and the
            // floor index stays as it was.
            Assert.StartsWith(MSG.GetWord("incorrectValue"), desk.Type("elevator.1234567"));
            Assert.Equal(floor, Elevator3D.instance.positionIndex);
            desk.Type("elevator");
        }

        [Fact]
        public void AFamilyWordItDoesNotKnowOrForAProgramNotInstalledIsUnknown()
        {
            // elevator with a subcommand it does not have is refused like any unknown line.
            Unknown("elevator.door.open.now");
            // On the supercomputer's desk fd is refused, since it answers only on the laptop.
            Unknown("fd");
            // With netcontrol uninstalled its word is refused. The finally reinstalls it, and the
            // window is checked as still closed.
            Sc<PrgNetControl>().Uninstall(true);
            try { Unknown("netcontrol"); }
            finally { Sc<PrgNetControl>().Install(true); }
            Assert.False(Sc<PrgNetControl>().IsOpen());
        }
    }
}
