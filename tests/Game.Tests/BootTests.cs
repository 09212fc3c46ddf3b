/*
 * Drives the game through a booted Desk and checks the text it reports. Desk.Type enters one
 * terminal line and returns the reply, Desk.Key presses a key, and Desk.Watch, given a span in
 * seconds, returns what was reported meanwhile, so asserts can follow windows opening and closing
 * over time. BootTests boots a fresh desk in each test and quits it after. The other desk classes
 * share one BootedDesk fixture across all their tests, so each test puts back what it changes
 * (settings, camera, installed programs, open windows), often in a finally block, for the next
 * test to start from the same state. ProgramPartsTests quits any running game and checks lone
 * classes without a desk.
 */
using System;
using System.Linq;
using IFSCL;
using IFSCL.Programs;
using IFSCL.RealWorld;
using IFSCL.Save;
using IFSCL.UI;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The start, the desks and the terminal.</summary>
    public class BootTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance of this class for each test and disposes it afterwards, so
        /// every test here ends with the desk quit and none sees what an earlier one left.
        /// </summary>
        public void Dispose() => Desk.Quit();

        [Fact]
        public void TheStartBootsTheDeskAndItsTerminalTakesTypedLines()
        {
            Desk desk = Desk.Boot();
            Assert.Contains("window opened: terminal", desk.BootText);
            // Booting leaves the SC desk on and keyboard focus on its terminal window, which the
            // later typed lines rely on.
            Assert.Equal(BootStatus.On, PupitreSc.instance.GetStatus());
            Assert.Same(desk.Terminal, FenetreFocusManager.GetCurrent());

            // Type returns the reply; the next two asserts check that the same reply also lands in
            // the terminal's history and that the typed line is stored as the last entry of
            // dernieresCommandes (^1 indexes from the end).
            Assert.StartsWith("too meta", desk.Type("ifscl"));
            Assert.StartsWith("too meta", desk.Terminal.graph.history.text);
            Assert.Equal("ifscl", desk.Terminal.graph.dernieresCommandes[^1]);
        }

        [Fact]
        public void DesksAreFoundByOsTypeAndUse()
        {
            Desk.Boot();
            // After a boot the SC desk is the one in use, while the others are still reached by OS
            // target (the laptop) or by desk type (the Mac).
            Assert.Same(PupitreSc.instance, Pupitre.GetCurrentlyUsed());
            Assert.Equal(OSTarget.scOs, Pupitre.GetCurrentlyUsedOS());
            Assert.Same(PupitreLp.instance, Pupitre.GetByOS(OSTarget.Laptop));
            Assert.Same(PupitrePc_Generic.instancePC_J, Pupitre.GetByType(PupitreType.Mac));
            Assert.True(Pupitre.IsUsingInterfaceCam(PupitreType.MainPC));

            // Moving the camera to Pupitre3 moves the use with it: the OS in use becomes
            // jeremieOs, the laptop is the closest desk and the interface camera is no longer in
            // use. No reset is needed, since Dispose quits the desk.
            CameraBrain.instance.SwitchPupitreCam(PupitreType.Pupitre3);
            Assert.Equal(OSTarget.jeremieOs, Pupitre.GetCurrentlyUsedOS());
            Assert.Same(PupitreLp.instance, Pupitre.GetClosest());
            Assert.False(Pupitre.IsUsingInterfaceCam());
        }
    }

    /// <summary>One booted desk for the terminal's jobs.</summary>
    public sealed class BootedDesk : IDisposable
    {
        /// <summary>
        /// Booted when xUnit builds the fixture, before the first test of a class that takes it,
        /// and quit once that class's last test has run.
        /// </summary>
        public readonly Desk desk = Desk.Boot();
        public void Dispose() => Desk.Quit();
    }

    public class TerminalTests : IClassFixture<BootedDesk>
    {
        readonly Desk desk;
        /// <summary>
        /// xUnit hands the same fixture to each test's instance, so all tests of the class act on
        /// one desk and see whatever state the earlier ones left.
        /// </summary>
        public TerminalTests(BootedDesk booted) => desk = booted.desk;

        [Fact]
        public void EnteredLinesAreCleanedThenRewritten()
        {
            // An empty line gives an empty reply and leaves the field empty; other tests type ""
            // for that reason, to clear a field an unknown command left filled.
            Assert.Equal("", desk.Type(""));
            Assert.Equal("", desk.Terminal.graph.GetInputFieldText());

            // The trailing semicolon does not stop the quip from matching, yet the stored line
            // keeps it as typed.
            Assert.StartsWith("who?", desk.Type("simone;"));
            Assert.Equal("simone;", desk.Terminal.graph.dernieresCommandes[^1]);

            Assert.Contains("window opened: virtual communicator", desk.Type("virtualcom"));

            Assert.Contains("window opened: television", desk.Type("tv"));
            // With parenthesisMode at 1, "tv(min)" minimises the television; the finally puts 0
            // back so later tests on the shared desk parse lines as before.
            SavedSettingsOptions.parenthesisMode.SetValue(1);
            try { Assert.Contains("window minimised: television", desk.Type("tv(min)")); }
            finally { SavedSettingsOptions.parenthesisMode.SetValue(0); }
            // Typing the word of an open window closes it, so the television ends shut, as it was
            // at the start.
            Assert.Contains("window closed: television", desk.Type("tv"));
        }

        [Fact]
        public void AnUnknownCommandStaysInTheFieldOrIsRecorded()
        {
            // With keepCmdInTerminal at its usual 1, an unknown line stays in the field for
            // editing and is not added to the recalled lines.
            Assert.Contains("command unknown (kept in the field: zzz)", desk.Type("zzz"));
            Assert.Equal("zzz", desk.Terminal.graph.GetInputFieldText());
            Assert.DoesNotContain("zzz", desk.Terminal.graph.dernieresCommandes);

            // At 0 the unknown line is cleared from the field and recorded instead; the finally
            // restores 1 before the two asserts that follow.
            SavedSettingsOptions.keepCmdInTerminal.SetValue(0);
            try { Assert.Contains("command unknown", desk.Type("yyy")); }
            finally { SavedSettingsOptions.keepCmdInTerminal.SetValue(1); }
            Assert.Equal("", desk.Terminal.graph.GetInputFieldText());
            Assert.Equal("yyy", desk.Terminal.graph.dernieresCommandes[^1]);
        }

        [Fact]
        public void TheChainTriesBuiltInsThenGuardsThenFamiliesThenQuips()
        {
            // Three lines answered at different points of the chain: an OnOff popup, a rejected
            // out-of-range value and a quip.
            Assert.Contains("popup (OnOff)", desk.Type("f.5.x"));
            Assert.StartsWith("incorrect value", desk.Type("gmap.9999999"));
            Assert.StartsWith("what else?", desk.Type("codelyoko"));
            // "kernel" is the Kadic OS's only: elsewhere the word is unknown.
            CameraBrain.instance.SwitchPupitreCam(PupitreType.Pupitre3);
            // The laptop is booted so the camera switch leaves a running OS to look "kernel" up
            // on; the finally returns the camera to SC and types "" to clear the field the unknown
            // word stays in.
            PupitreLp.instance.Boot(true);
            try { Assert.Contains("command unknown", desk.Type("kernel")); }
            finally { CameraBrain.instance.SwitchPupitreCam(PupitreType.SC); desk.Type(""); }
        }

        [Fact]
        public void ACommandOfAProgramNotInstalledHereIsUnknown()
        {
            // Until installed on the SC desk, the program's word is unknown there; Uninstall in
            // the finally leaves the shared desk as before.
            Assert.Contains("command unknown", desk.Type("monoscan"));
            ProgramsF.GetA_SC<PrgMonoscan>().Install(true);
            try { Assert.DoesNotContain("command unknown", desk.Type("monoscan")); }
            finally { ProgramsF.GetA_SC<PrgMonoscan>().Uninstall(true); }
        }
    
        [Fact]
        public void BuiltInWordsActOnTheirProgramsAndPanels()
        {
            Assert.StartsWith("vsync disabled - set FPS to 60", desk.Type("setfps60"));
            // The command sets both values at once, compared here as one tuple: a 60 frame target
            // and vSync off.
            Assert.Equal((60, 0), (Application.targetFrameRate, QualitySettings.vSyncCount));
            Assert.Contains("popup (OnOff)", desk.Type("cooldown"));
            Assert.Contains("window opened: chat", desk.Type("chat"));
            // "tchat" reaches the chat that "chat" just opened, so the two words name one program;
            // likewise energiestat and energystat, horloge and clock, and aide and help further
            // on.
            Assert.StartsWith("already opened", desk.Type("tchat"));
            Assert.Contains("window opened: energy stats", desk.Type("energiestat"));
            Assert.Contains("window minimised: energy stats", desk.Type("energystat.min"));
            Assert.Contains("window opened: clock", desk.Type("horloge"));
            Assert.Contains("window closed: clock", desk.Type("clock"));
            // The update is refused until the kernel updater is shown.
            Assert.StartsWith("kernel not opened", desk.Type("kernel.update"));
            Assert.Contains("shown: kernel updater", desk.Type("kernel"));
            desk.Type("kernel.update");
            // Hiding the updater while it updates puts its state back to none.
            Assert.Equal(KernelState.updating, KernelUpdater.instance.state);
            Assert.Contains("hidden: kernel updater", desk.Type("kernel"));
            Assert.Equal(KernelState.none, KernelUpdater.instance.state);
            Assert.Contains("shown: help (Manual)\nFifth Sector\ncarthage //or/$ sector5", desk.Type("help"));
            Assert.Contains("hidden: help", desk.Type("aide"));
            // Escape hides the shown help, as "aide" did just before.
            desk.Type("help");
            Assert.Contains("hidden: help", desk.Key(KeyCode.Escape));
        }

        [Fact]
        public void ClosingTheKernelAfterACancelledUpdateCancelsNothingMore()
        {
            // Shown, updating, then hidden: that hide cancels the update. Showing and hiding again
            // with no update running must not report a second cancel.
            desk.Type("kernel");
            desk.Type("kernel.update");
            Assert.Contains("kernel update cancelled", desk.Type("kernel"));
            desk.Type("kernel");
            string closed = desk.Type("kernel");
            Assert.Contains("hidden: kernel updater", closed);
            Assert.DoesNotContain("kernel update cancelled", closed);
        }

        [Fact]
        public void QuipsAnswerAndSomeOnlyInTheirMode()
        {
            Assert.StartsWith("who?", desk.Type("simone"));
            // The game mode is saved and put back in the finally, since other tests share VarG.
            GameMode mode = VarG.gameMode;
            VarG.gameMode = GameMode.StoryMode;
            try { Assert.StartsWith("not in story mode!", desk.Type("contactme")); }
            finally { VarG.gameMode = mode; }
            // In the mode the shared desk runs in, this word gets no quip and is unknown.
            Assert.Contains("command unknown", desk.Type("gravityfalls"));
        }

        [Fact]
        public void KeysRecallCompleteAndRunBoundCommands()
        {
            desk.Type("codelyoko");
            desk.Type("ifscl");
            // Up brings back the most recent line; the next assert pins that Down then shows
            // "codelyoko", the line typed before it.
            desk.Key(KeyCode.UpArrow);
            Assert.Equal("ifscl", desk.Terminal.graph.GetInputFieldText());
            desk.Key(KeyCode.DownArrow);
            Assert.Equal("codelyoko", desk.Terminal.graph.GetInputFieldText());
            // Emptied so the completion check below starts from a blank field.
            desk.Terminal.graph.SetInputFieldText("");

            desk.Type("energystat.min");
            desk.Key(KeyCode.Tab);
            desk.Key(KeyCode.Tab);
            // After the line has run, two Tab presses leave "energystat.min." in the field; the
            // field is then emptied again.
            Assert.Equal("energystat.min.", desk.Terminal.graph.GetInputFieldText());
            desk.Terminal.graph.SetInputFieldText("");

            // An F-key runs whatever line is bound to it; the binding is set directly here, while
            // the next test goes through the editor.
            VarG.fkeys.F7command = "barbara";
            Assert.StartsWith("still dead apparently", desk.Key(KeyCode.F7));
        }

        [Fact]
        public void TheShortcutEditorBindsAFunctionKey()
        {
            Assert.Contains("shown: F-key shortcuts", desk.Type("fkeys"));
            // One Down press moves the editor to F5, as the assert on F5command shows; the next
            // typed line is saved to that key and closes the editor.
            desk.Key(KeyCode.DownArrow);
            string saved = desk.Type("dontblink");
            Assert.Contains("key configured", saved);
            Assert.Contains("hidden: F-key shortcuts", saved);
            Assert.Equal("dontblink", VarG.fkeys.F5command);
            Assert.StartsWith("don't ever blink", desk.Key(KeyCode.F5));
        }

        [Fact]
        public void ThePanelButtonsOpenEnergyAndSystemInfo()
        {
            // Closed first, with half a second for it to finish, so the button's opening shows in
            // the watched text.
            ProgramsF.GetA_SC<PrgEnergyStat>().CloseWin(true);
            desk.Watch(0.5f);
            desk.Terminal.graph.TouchInputEnergie();
            string w = desk.Watch(1f);
            // The watched text is passed as the failure message, so a failing run shows what was
            // reported instead.
            Assert.True(w.Contains("window opened: energy stats"), w);
            desk.Terminal.graph.TouchInputSystemInfo();
            Assert.Contains("popup (FutureFeature)", desk.Watch(0.5f));
            desk.Terminal.graph.TouchInputAdn();
            // On the SC desk the DNA button starts no window; the same button does after the Mac
            // desk is booted in WindowTests.
            Assert.DoesNotContain("OpenWin transition", desk.Watch(0.5f));
        }

        [Fact]
        public void QuitShutsTheDeskDownAndABootBringsItBack()
        {
            // Quitting closes the terminal, turns the desk off and empties the history.
            string quit = desk.Type("quit");
            Assert.Contains("window closed: terminal", quit);
            Assert.Equal(BootStatus.Off, PupitreSc.instance.GetStatus());
            Assert.Equal("", desk.Terminal.graph.history.text);
            // Booting again and waiting three seconds brings the terminal back, leaving the shared
            // desk running for whichever test comes next.
            PupitreSc.instance.Boot();
            Assert.Contains("window opened: terminal", desk.Watch(3f));
            Assert.StartsWith("too meta", desk.Type("ifscl"));
        }
    }

    public class WindowTests : IClassFixture<BootedDesk>
    {
        readonly Desk desk;
        public WindowTests(BootedDesk booted) => desk = booted.desk;

        [Fact]
        public void FrameButtonsMinimiseMaximiseCloseAndPushToFront()
        {
            desk.Type("tv");
            Fenetre tv = ProgramsF.GetA_SC<PrgTelevision>().fGameObject.GetComponent<Fenetre>();
            // The same frame button toggles: first press minimises, second maximises again.
            tv.Bhg_btn01();
            Assert.Contains("window minimised: television", desk.Watch(1f));
            tv.Bhg_btn01();
            Assert.Contains("window maximised: television", desk.Watch(1f));
            // Pushing the terminal forward and then the television leaves the television last
            // among its siblings, index childCount - 1.
            desk.Terminal.PushFront();
            tv.PushFront();
            Assert.Equal(tv.transform.parent.childCount - 1, tv.transform.GetSiblingIndex());
            // The other frame button closes the window; two seconds lets the close finish before
            // the word reopens it and the next line shuts it again.
            tv.Bhd_btn02();
            Assert.Contains("window closed: television", desk.Watch(2f));
            Assert.Contains("window opened: television", desk.Type("tv"));
            desk.Type("tv");
        }

        [Fact]
        public void KeyboardFocusLeavesAndComesBack()
        {
            // With all focus taken away no window holds it and the terminal shows its unfocus
            // panel; GiveFocus brings both back.
            ProgramsF.KillAllKeyboardFocus();
            Assert.Null(FenetreFocusManager.GetCurrent());
            Assert.True(desk.Terminal.graph.unfocusPanel.activeSelf);
            ProgramsF.GiveFocus();
            Assert.Same(desk.Terminal, FenetreFocusManager.GetCurrent());
            Assert.False(desk.Terminal.graph.unfocusPanel.activeSelf);
        }

        [Fact]
        public void AnUninstalledProgramNoLongerAnswersUntilReinstalled()
        {
            PrgHorloge clock = ProgramsF.GetA_SC<PrgHorloge>();
            // An uninstalled program's word is unknown; once reinstalled it opens again, and the
            // last line closes the clock for later tests.
            clock.Uninstall(true);
            Assert.Contains("command unknown", desk.Type("clock"));
            clock.Install(true);
            Assert.Contains("window opened: clock", desk.Type("clock"));
            desk.Type("clock");
        }

        [Fact]
        public void TheToolbarTheDesktopAndTheDnaButtonOpenTheirPrograms()
        {
            // The Mac desk is booted and used for this test only; the finally puts the camera back
            // on SC for the other tests.
            CameraBrain.instance.SwitchPupitreCam(PupitreType.Mac);
            PupitrePc_Generic.instancePC_J.Boot(true);
            try
            {
                desk.Watch(0.5f);
                var toolbar = (OSToolbar)PupitrePc_Generic.instancePC_J.toolbar;
                // On this toolbar the fourth button opens the clock.
                toolbar.btnArray[3].OnIconClick();
                Assert.Contains("window opened: clock", desk.Watch(1f));
                toolbar.OnScaleBtnClick();
                desk.Frames(1.5f);
                toolbar.OnScaleBtnClick(); // the first scale's clip has ended
                // Two clicks on the scale button, with the first clip allowed to end between them,
                // leave the toolbar not squeezed.
                Assert.False(toolbar.squeezed);
                ((DesktopFolderAndFiles)PupitrePc_Generic.instancePC_J.desktop).GetFolder(FolderType.Data).OnClick();
                Assert.Contains("window opened: folder", desk.Watch(1f));
                ((DesktopFolderAndFiles)PupitrePc_Generic.instancePC_J.desktop).GetFolder(FolderType.DiaryMeeting).OnClick();
                // The diary folder must open without a generation error, and the folder asserted
                // open is the aelitaOs one of that type.
                Assert.DoesNotContain("error generating folder", desk.Watch(1f));
                Assert.True(PrgFolder.GetSpecific(OSTarget.aelitaOs, FolderType.DiaryMeeting).IsOpen());
                desk.Terminal.graph.TouchInputAdn();
                // Here the DNA button starts the window transition it did not start on the SC
                // desk.
                Assert.Contains("OpenWin transition", desk.Watch(0.5f));
            }
            finally { CameraBrain.instance.SwitchPupitreCam(PupitreType.SC); }
        }

        [Fact]
        public void TheFirewallOpensFromItsWordOnlyOnce()
        {
            Assert.Contains("window opened: firewall", desk.Type("firewall"));
            // A second word while it is open is refused; closing it keeps the shared desk as
            // before.
            Assert.StartsWith("already opened", desk.Type("firewall"));
            ProgramsF.GetA_SC<PrgFirewall>().CloseWin(true);
        }

        [Fact]
        public void ARebootClosesTheWindowsAndReopensThem()
        {
            desk.Type("tv");
            // Eight seconds covers the whole reboot; IndexOf with a start index checks that the
            // television reopens after it closed, not merely that both lines appear.
            ProgramsF.GetA_SC<PrgReboot>().Launch();
            string seen = desk.Watch(8f);
            int closed = seen.IndexOf("window closed: television");
            Assert.True(closed >= 0, seen);
            Assert.True(seen.IndexOf("window opened: television", closed) > closed, seen);
            Assert.True(ProgramsF.GetA_SC<PrgTelevision>().IsOpen());
            // Typed once more to close the reopened television.
            desk.Type("tv");
        }
    }

    /// <summary>A com card: its window, its menus and their buttons.</summary>
    public class ComCardTests : IClassFixture<BootedDesk>
    {
        readonly Desk desk;
        public ComCardTests(BootedDesk booted) => desk = booted.desk;

        [Fact]
        public void AWarriorsCardListsItsMenusAndAButtonOpensOne()
        {
            // Odd is virtualised first so his card has a warrior to list; half a second lets that
            // settle before the card opens.
            VarG.odd.virtualProtocols.RandomDirectVirt(true, true);
            desk.Watch(0.5f);
            PrgComCard.OpenFor(VarG.odd.GetGuide(true).nom);
            Assert.Contains("window opened: com. odd", desk.Watch(1f));
            // Single also checks that exactly one open card belongs to Odd's guide.
            PrgComCard card = ProgramsF.GetListForLoadSave().OfType<PrgComCard>().Single(c => c.nom == VarG.odd.GetGuide(true).nom);
            MenuCom menu = card.graph.menuPrincipal;
            Assert.Equal(new[] { "Locations", "Lyokowarriors", "Monsters", "Overvehicles", "Actions" },
                Enumerable.Range(0, 5).Select(i => menu.GetBtnArray(i).txt.text));

            // The first button, Locations, hides the main menu and shows the secondary menu on its
            // location page.
            menu.GetBtnArray(0).Btn();
            desk.Watch(1f);
            Assert.False(menu.gameObject.activeSelf);
            Assert.True(card.graph.menuSecondaireD.gameObject.activeSelf);
            Assert.Equal(SecondaryMenu.emplacement, card.graph.secondaryMenu);

            // Odd stands at a tower's foot: Actions, get in, and the open card offers the tower's
            // own actions; get out, and it is back to its main menu.
            card.graph.menuSecondaireD.OnMouseUp();
            // The fifth button is Actions, per the labels asserted above.
            menu.GetBtnArray(4).Btn();
            desk.Watch(1f);
            // Single throws unless exactly one button carries the label, so a bare call, as for
            // "Go up (tower)", asserts that button is offered.
            BtnCom Labelled(string label) => card.graph.menuSecondaire.GetComponentsInChildren<BtnCom>().Single(b => b.txt.text == label);
            Labelled("Get in (tower)").Btn();
            desk.Watch(0.5f);
            Assert.True(VarG.odd.GetGuide(true).inTour);
            Labelled("Go up (tower)");
            Labelled("Get out (tower)").Btn();
            desk.Watch(1f);
            Assert.False(VarG.odd.GetGuide(true).inTour);
            Assert.True(menu.gameObject.activeSelf);
        }

        /// <summary>The warrior virtualized where it may be, and its card opened.</summary>
        PrgComCard CardOf(LyokoGuerrier warrior, CharacterBase character)
        {
            warrior.virtualProtocols.RandomDirectVirt(true, true);
            desk.Watch(0.5f);
            PrgComCard.OpenFor(character);
            desk.Watch(1f);
            // Single throws unless exactly one open card belongs to the warrior's guide.
            return PrgComCard.liste.Single(c => c.guide == warrior.GetGuide(true));
        }

        /// <summary>A click on the card's Actions: the buttons of the menu it shows.</summary>
        BtnCom[] Actions(PrgComCard card)
        {
            // Clicks the fifth main-menu button, Actions, and waits a second for the secondary
            // menu before reading its buttons.
            card.graph.menuPrincipal.GetBtnArray(4).Btn();
            desk.Watch(1f);
            return card.graph.menuSecondaire.GetComponentsInChildren<BtnCom>();
        }

        [Fact]
        public void UlrichsActionsReloadHisWeaponOncePerVirt()
        {
            PrgComCard card = CardOf(VarG.ulrich, CharacterBase.Ulrich);
            // AP is lowered so the reload has something to refill; the reload window on the VOS
            // carries it out, bringing AP to 10.
            card.guide.battleProfile.AP = 4;
            Actions(card).Single(b => b.buttonAction == TypeButtonAction.reload_AP).Btn();
            desk.Watch(3f);
            PrgWeaponReload weaponReload = ProgramsF.GetAByOS<PrgWeaponReload>(OSTarget.VOS);
            Assert.True(weaponReload.IsOpen(false));
            weaponReload.ExecuteOrClose();
            desk.Watch(3f);
            Assert.Equal(10, card.guide.battleProfile.AP);

            // A second reload in the same virtualisation is refused.
            Actions(card).Single(b => b.buttonAction == TypeButtonAction.reload_AP).Btn();
            Assert.Contains("unavailable: only one reload per virt", desk.Watch(1f));
        }

        [Fact]
        public void AelitaGetsIntoATowerFromHerCardAndTheVirtualComStaysOpen()
        {
            PrgComCard card = CardOf(VarG.aelita, CharacterBase.aelita);
            BtnCom[] actions = Actions(card);
            // xUnit's Subset takes the superset first: both actions must be among those the card
            // offers.
            Assert.Subset(actions.Select(b => b.buttonAction).ToHashSet(),
                new[] { TypeButtonAction.cocoon, TypeButtonAction.senseCreasting }.ToHashSet());
            BtnCom[] Shown() => card.graph.menuSecondaire.GetComponentsInChildren<BtnCom>();
            // Clicks the one shown button with that action and waits half a second for the menu to
            // change.
            void Click(TypeButtonAction action) { Shown().Single(b => b.buttonAction == action).Btn(); desk.Watch(0.5f); }
            // Asserted in this order, since Assert.Equal compares sequences element by element.
            TypeButtonAction[] upThere = { TypeButtonAction.descendreT, TypeButtonAction.useTowerInterface, TypeButtonAction.overlockerTower };
            Click(TypeButtonAction.entrerT);
            Click(TypeButtonAction.monterT);
            Assert.True(card.guide.upTour);
            Assert.Equal(upThere, Shown().Select(b => b.buttonAction));
            Assert.True(Shown().Last().greyed); // no Xana tower to overload

            desk.Type("lyokoc"); // the window needs the link to Lyoko
            ProgramsF.GetAByOS<PrgLyokoConnect>(OSTarget.SC).DoConnexion(true, direct: true);
            Click(TypeButtonAction.useTowerInterface);
            PrgTowerDataInterface window = ProgramsF.GetAByOS<PrgTowerDataInterface>(OSTarget.MainPC_1);
            desk.Watch(2f); // the window opens
            Assert.True(window.IsOpen(false));
            // The interface window is tied to Aelita's guide and to the data interface of the
            // tower she can reach; while she uses it, only the stop button is offered.
            Assert.Same(card.guide, window.currentUser);
            Assert.Same(IFSCL.VirtualWorld.Tour.GetByUnivID(card.guide.UnivIDAccessibleTower).dataInterface, window.graph.dataAccess.currentDataInterface);
            Assert.Equal(new[] { TypeButtonAction.stopInterface }, Shown().Select(b => b.buttonAction));

            // Stopping frees the window and brings back the three tower-top actions; going down
            // offers the way up again.
            Click(TypeButtonAction.stopInterface);
            Assert.Null(window.currentUser);
            Assert.Equal(upThere, Shown().Select(b => b.buttonAction));
            Click(TypeButtonAction.descendreT);
            Assert.False(card.guide.upTour);
            Assert.Contains(Shown(), b => b.buttonAction == TypeButtonAction.monterT);
            // The reply and one more second of reports are joined so that a close just after the
            // open would also fail the test.
            string call = desk.Type("vcom") + desk.Watch(1f);
            Assert.Contains("window opened: virtual communicator", call);
            Assert.DoesNotContain("window closed: virtual communicator", call);
        }

        [Fact]
        public void AWarriorNextToHisOvervehicleGetsOnItFromHisActions()
        {
            PrgComCard card = CardOf(VarG.odd, CharacterBase.Odd);
            desk.Type("lyokoc"); // the vehicle needs the link to Lyoko
            ProgramsF.GetAByOS<PrgLyokoConnect>(OSTarget.SC).DoConnexion(true, direct: true);
            Assert.Contains("window opened: overbike", desk.Type("overbike.odd"));
            PrgOvervehicule.GetByName("overbike").graph.anmOverVehicleEnd(); // the materialisation clip's end
            desk.Watch(0.5f);
            // The overbike now has a guide of its own, and Odd is on no vehicle yet.
            Assert.NotNull(VarG.overbike.GetGuide());
            Assert.Null(card.guide.vehicleProfile.current);

            Actions(card).Single(b => b.buttonAction == TypeButtonAction.MonterOverbike).Btn();
            desk.Watch(0.5f);
            // Getting on makes the overbike Odd's current vehicle; it is dematerialised afterwards
            // so the shared desk goes on without it.
            Assert.Same(VarG.overbike.GetGuide(), card.guide.vehicleProfile.current);
            desk.Type("overbike.demater");
            card.CloseWin(true); // the other cases open Odd's card again
            desk.Watch(0.5f);
        }
    }

    /// <summary>The small classes of the programs the windows reach.</summary>
    public class ProgramPartsTests
    {
        [Fact]
        public void ChipsFactoryActionsCursorAndRadialMenuAnswer()
        {
            Desk.Quit(); // no game running, whatever ran before
            // The ARTHUR chip's calibration is turned off only inside the try and restored in the
            // finally.
            Assert.True(ChipCode.GetByEnum(ChipContentType.TOUR).IsInDestinedReader_And_Calibrated());
            ChipCode.GetByEnum(ChipContentType.ARTHUR).calibrated = false;
            try { Assert.False(ChipCode.GetByEnum(ChipContentType.ARTHUR).IsInDestinedReader_And_Calibrated()); }
            finally { ChipCode.GetByEnum(ChipContentType.ARTHUR).calibrated = true; }

            Assert.Equal("locate all life forms", RkInteractionREF.GetByEnum(RkInteractionType.LocateGuards).GetTextForButton());
            // The nothing interaction has an empty button text, and opening an interface costs no
            // TEP.
            Assert.Equal("", RkInteractionREF.GetByEnum(RkInteractionType._NOTHING).GetTextForButton());
            Assert.Equal(0, RkInteractionREF.GetByEnum(RkInteractionType.OpenInterface).GetRequiredTEP());

            OverCheck.cursorCarte = true;
            // Checking with the map flag on gives the map cursor; the finally clears the flag and
            // checks again, after which the cursor is visible.
            try { CursorManager.Check(); Assert.Equal(CursorManager.CursorState.map, CursorManager.current); }
            finally { OverCheck.cursorCarte = false; CursorManager.Check(); }
            Assert.True(Cursor.visible);

            // Adding the component is enough for the menu to count as displayed; the white
            // screen's start hides it, and the finally destroys the object so no menu outlives the
            // test.
            var menu = new GameObject("RadialMenu").AddComponent<RadialMenu>();
            try
            {
                Assert.True(RadialMenu.IsDisplayed());
                menu.DisableButton(RadialButton.Talk);
                Assert.False(menu.IsButtonEnabled(RadialButton.Talk));
                RadialMenu.OnFenlerenWhiteScreenStarts();
                Assert.False(RadialMenu.IsDisplayed());
            }
            finally { UnityEngine.Object.DestroyImmediate(menu.gameObject); }
        }
    }
}
