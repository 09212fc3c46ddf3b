/*
 * Drives the game's story, save and load, desk events, phone, telecom map, energy panel and diary
 * viewer through the `Desk` harness and checks the state each one leaves. Each test starts in one
 * of two ways. `Registrations` registers only the programs bridge, with no booted desk. `Start`
 * points `persistentDataPath` at a fresh "realw-" temp folder and boots. xUnit builds a new
 * instance for every test and calls `Dispose` after it, which winds back the static story,
 * objective, inventory and tutorial state and deletes that folder. `OsEvent` and `Condition` call
 * the same `ProgramsBridge` delegates a story step uses.
 */
using System;
using System.IO;
using System.Linq;
using IFSCL;
using IFSCL.Programs;
using IFSCL.RealWorld;
using IFSCL.RealWorld.Inventory;
using IFSCL.Save;
using IFSCL.UI;
using IFSCL.VirtualWorld;
using Player;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace Game.Tests
{
    /// <summary>Story, save, phone and real world.</summary>
    public class RealWorldTests : IDisposable
    {
        /// <summary>The game as a fresh start finds it: no story point, mission, objective or item left for the next class.</summary>
        public void Dispose()
        {
            // The mission is stopped only when the bridge's `telephoneOnMissionEnded` delegate is
            // set; while it is null this step is skipped.
            if (ProgramsBridge.telephoneOnMissionEnded != null) MissionManager.StopIt(true, false);
            Desk.Quit();
            // A blank `Chapter` and step 0 make the next test's chapter and step assertions start
            // from no story point at all.
            ChapterManager.currentChapter = new ChapterManager.Chapter();
            ChapterManager.currentStep = 0;
            IFSCL.Database.GameObjectiveList.RemoveAllObjectives();
            InventoryManager.RAZ();
            BubbleThoughtManager.displayed.Clear();
            // The tutorial flag goes back to 0 so that the data-interface hint can show again in a
            // later test.
            SavedProfileOptions.tutoDataInterface_DisplayedOnce.SetValue(0);
            // Only a folder made by `Start` carries the "realw-" prefix; tests that never call
            // `Start` leave `persistentDataPath` elsewhere, and nothing is deleted.
            if (Path.GetFileName(Application.persistentDataPath).StartsWith("realw-") && Directory.Exists(Application.persistentDataPath))
                Directory.Delete(Application.persistentDataPath, true);
        }

        /// <summary>The story's registration only: the chapters' steps reach no program.</summary>
        static void Registrations()
        {
            EngineLoop.Reset();
            // `RegisterProgramsBridge` is non-public and static, so it is reached by reflection
            // with a null target and no arguments; if it were renamed, `GetMethod` would return
            // null and `Invoke` would throw a `NullReferenceException`.
            typeof(StoryStepsRegistrar).GetMethod("RegisterProgramsBridge", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, null);
            new GameObject("BanqueSonore").AddComponent<BanqueSonore>();
            // Wiped after registration so that no item or objective from an earlier test counts
            // toward this test's asserts.
            InventoryManager.RAZ();
            IFSCL.Database.GameObjectiveList.RemoveAllObjectives();
        }

        /// <summary>
        /// Chapter 92's init removes the key card and adds objective `titre7`; only the later
        /// `CallStep` sets the step and the date of 1 July 2001.
        /// </summary>
        [Fact]
        public void ChapterStartsWithItsInitThenItsSteps()
        {
            Registrations();
            // The key card is held beforehand so that its absence afterwards proves the chapter's
            // init took it away.
            InventoryManager.AddItem(Inv.keyCard);

            ChapterManager.StartChapter(92);
            Assert.Equal(92, ChapterManager.currentChapter.id);
            Assert.Null(InventoryManager.GetPossessedInstance(Inv.keyCard));
            Assert.True(GameObjectiveInstance.IsAddedToCurrentGame(GameObjective.titre7));

            ChapterManager.CallStep(1);
            Assert.Equal(1, ChapterManager.currentStep);
            Assert.Equal(new DateTime(2001, 7, 1), TimeManager.ABSTRACT_TIME.dateTime);
        }

        [Fact]
        public void ChapterWithoutStepsRegisteredChangesNothingButTheStoryPoint()
        {
            Registrations();
            InventoryManager.AddItem(Inv.keyCard);

            // The second argument is the starting step; the key card still held and `titre7`
            // absent show that chapter 3 ran no init.
            ChapterManager.StartChapter(3, 2);
            Assert.Equal(3, ChapterManager.currentChapter.id);
            Assert.Equal(2, ChapterManager.currentStep);
            Assert.NotNull(InventoryManager.GetPossessedInstance(Inv.keyCard));
            Assert.False(GameObjectiveInstance.IsAddedToCurrentGame(GameObjective.titre7));
        }

        /// <summary>The game started (the boot's wipe leaves no mission, objective or item of another game), its saves in a folder of this test's own.</summary>
        static Desk Start()
        {
            // The "N" format gives 32 hex digits with no dashes, so every test gets its own
            // folder, and the prefix lets `Dispose` recognise it.
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "realw-" + Guid.NewGuid().ToString("N"));
            return Desk.Boot();
        }

        /// <summary>Saves the game and moves the save out of its slot, for a later load to read it back.</summary>
        internal static string SavedAside()
        {
            // `SaveGame` returns an empty string when it saves and a refusal sentence otherwise,
            // so this assert fails on any refusal.
            Assert.Equal("", SaveGameManager.SaveGame(false));
            string kept = Path.Combine(Application.persistentDataPath, "kept.json");
            // The folder depends on the story-mode flag, with false as second argument; the
            // auto-save slot used in the load test passes true. Moving the file keeps this
            // snapshot from being overwritten by a later save.
            File.Move(Path.Combine(SaveFolderUtilities.GetSavedGameFolder(VarG.gameMode == GameMode.story, false), "game.json"), kept);
            return kept;
        }

        /// <summary>
        /// The vector is always zero and the last argument is default; `program`, `valueInt` and
        /// `location` default to Null, 0 and Pupitre, so each call names only what its event reads.
        /// </summary>
        static void OsEvent(OsEventType type, OSTarget os, bool value, ProgramConfigName program = ProgramConfigName.Null, int valueInt = 0, LocationProperty location = LocationProperty.Pupitre)
            => ProgramsBridge.osEventCall(type, os, value, program, Vector2.zero, valueInt, location, default);

        /// <summary>
        /// Builds an `OnPupitreEvent` from event, OS, program and CD content and returns what the
        /// bridge's condition check answers for it.
        /// </summary>
        static bool Condition(PupitreEvents ev, OSTarget os, ProgramConfigName program = ProgramConfigName.Null, CdContentType content = CdContentType.None)
            => ProgramsBridge.pupitreEventCheckCondition(new OnPupitreEvent { pupitreEvent = ev, osTarget = os, program = program, cdContentType = content });

        [Fact]
        public void NewGameBeginsAtTheFirstChapterAndALoadedSaveResumesItsStepAndState()
        {
            Desk desk = Start();
            ChapterManager.StartChapter(5);
            desk.NewGame();
            // `NewGame` resets the story point to (0, 0) even though chapter 5 was started just
            // before.
            Assert.Equal((0, 0), (ChapterManager.currentChapter.id, ChapterManager.currentStep));
            Assert.False(VideoDiaryFile.GetFile("DF_day4500").GetFileRef().cyphered);

            // The first chapter's second step gets the player out of bed and sends the parents to their room.
            ChapterManager.StartChapter(1, 2);
            // One second of frames lets step 2's moves of the player and of `herve` take effect
            // before the positions are compared.
            desk.Frames(1f);
            Assert.Equal(GameObject.Find("obj_outBed").transform.position, RealPlayer.instance.transform.position);
            Assert.Equal(LocationProperty.Intro2_bedroomParents, VarG.herve.GetLocation());

            // Chapter 1's step 7 saves by itself.
            ChapterManager.StartChapter(1, 7);
            string autoSlot = Path.Combine(SaveFolderUtilities.GetSavedGameFolder(VarG.gameMode == GameMode.story, true), "game.json");
            // Deleted here so that the later `File.Exists` check shows that resuming step 7 from
            // the save wrote no auto-save of its own.
            File.Delete(autoSlot);
            desk.Type("clock");
            PrgHorloge clock = ProgramsF.GetA_SC<PrgHorloge>();
            // The clock lock, key card, `ACTIVE_34` constant, Aelita's override name and team
            // flag, and the 2 July 2001 date in Day units are all set before saving, so each must
            // come back from the file.
            clock.open_storyLocked = true;
            InventoryManager.AddItem(Inv.keyCard);
            IFSCL.Database.StoryConstantList.GetREF(IFSCL.Database.StoryConstantType.ACTIVE_34).Set(true);
            VarG.aelita.RenameWithOverride("???");
            VarG.aelita.SetInTeam(false);
            TimeManager.Set(2001, 7, 2, TimeUnitType.Day);
            // The terminal history is captured here so that the load can be checked to restore its
            // exact text.
            string history = desk.Terminal.graph.history.text;
            string kept = SavedAside();

            ChapterManager.StartChapter(3);
            // Typing `clock` a second time leaves it closed, as the assert below checks, so only
            // the load can reopen it.
            desk.Type("clock");
            clock.open_storyLocked = false;
            InventoryManager.RAZ();
            // Each value is moved away from what was saved, so every assert after the load checks
            // something the load restored.
            IFSCL.Database.StoryConstantList.PRE_LOAD();
            VarG.aelita.Rename();
            TimeManager.Set(2004, 10, 10, TimeUnitType.Hour);
            Assert.False(clock.IsOpen());

            // The load's reply begins with the chapter and step read from the file.
            Assert.StartsWith("game loaded: chapter 1, step 7", desk.Load(kept));
            Assert.Equal((1, 7), (ChapterManager.currentChapter.id, ChapterManager.currentStep));
            Assert.False(File.Exists(autoSlot));
            Assert.True(clock.IsOpen());
            Assert.True(clock.open_storyLocked);
            Assert.NotNull(InventoryManager.GetPossessedInstance(Inv.keyCard));
            Assert.Equal(history, desk.Terminal.graph.history.text);
            Assert.True(IFSCL.Database.StoryConstantList.GetREF(IFSCL.Database.StoryConstantType.ACTIVE_34).IsOn());
            Assert.Equal(("???", false), (VarG.aelita.nomTraduit, VarG.aelita.IsInTeam()));
            Assert.Equal((new DateTime(2001, 7, 2), TimeUnitType.Day), (TimeManager.ABSTRACT_TIME.dateTime, TimeManager.ABSTRACT_TIME.GetCurrentUnit()));

            // An empty JSON object has none of a save's content; the load refuses it with "not a
            // save: " followed by the path and changes nothing.
            File.WriteAllText(kept, "{}");
            Assert.Equal("not a save: " + kept, desk.Load(kept));
        }

        [Fact]
        public void ASaveIsRefusedWhileAnAlertIsLeftUnlessTheHouseCdObjectiveIsOn()
        {
            Start();
            MissionManager.Call(AtkAlertType.towerAttackOnTower);
            // A started alert blocks saving: the reply is the translated
            // `cannotSaveWhileAlertsLeft` popup instead of the empty string.
            Assert.Equal(MSG.GetPopupSentence("cannotSaveWhileAlertsLeft"), SaveGameManager.SaveGame(false));
            Assert.False(SaveGameManager.LoadGame(false));

            // The `MAISON_CD` objective lifts that block even with the alert still running; `Test`
            // returns the empty string when nothing blocks.
            GameObjectiveREF.AddNew(GameObjective.MAISON_CD);
            Assert.Equal("", SaveBlockerConditions.Test());
        }

        [Fact]
        public void CutsceneEventsActOnTheDeskAndTheStepConditionsSeeIt()
        {
            Desk desk = Start();
            OSTarget os = Pupitre.GetCurrentlyUsedOS();

            OsEvent(OsEventType.OpenCloseProgram, os, true, ProgramConfigName.horloge);
            desk.Frames(2f);
            Assert.True(Condition(PupitreEvents.OnAppLoaded, os, ProgramConfigName.horloge));
            // Closing twice must leave the clean condition true both times; the second close on an
            // already closed clock changes nothing.
            OsEvent(OsEventType.OpenCloseProgram, os, false, ProgramConfigName.horloge);
            desk.Frames(2f);
            Assert.True(Condition(PupitreEvents.OnAppClean, os, ProgramConfigName.horloge));
            OsEvent(OsEventType.OpenCloseProgram, os, false, ProgramConfigName.horloge);
            desk.Frames(2f);
            Assert.True(Condition(PupitreEvents.OnAppClean, os, ProgramConfigName.horloge));

            // `valueInt` carries the elevator's target position index.
            OsEvent(OsEventType.Elevator3D_SetDirectAt, os, false, valueInt: 2);
            Assert.Equal(2, Elevator3D.instance.positionIndex);

            // `playerInside` is a private instance field of `LocManager`, read by reflection on
            // the lab's instance.
            var inside = typeof(LocManager).GetField("playerInside", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            OsEvent(OsEventType.LocManager_PlayerEnter, os, false, location: LocationProperty.Laboratoire);
            Assert.True((bool)inside.GetValue(LabLocManager.instance));
            OsEvent(OsEventType.LocManager_PlayerExit, os, false, location: LocationProperty.Laboratoire);
            Assert.False((bool)inside.GetValue(LabLocManager.instance));

            // A typed line puts text in the history, so the empty text after the event shows it
            // was cleared.
            desk.Type("bogus");
            OsEvent(OsEventType.TerminalClearAllHistory, os, false);
            Assert.Equal("", desk.Terminal.graph.history.text);

            Assert.False(Condition(PupitreEvents.OnPupitreProperlyBooted, OSTarget.aelitaOs));
            OsEvent(OsEventType.BootSystem, OSTarget.aelitaOs, true);
            // The Aelita OS boot is not immediate; five seconds of frames let it reach the
            // properly-booted condition.
            desk.Frames(5f);
            Assert.True(Condition(PupitreEvents.OnPupitreProperlyBooted, OSTarget.aelitaOs));

            // Chapter 1's step 12 opens surveillance on `PC_J`, the machine this test's asserts
            // query.
            ChapterManager.StartChapter(1, 12);
            desk.Frames(2f);
            Assert.True(ProgramsF.GetAByOS<PrgSurveillance>(OSTarget.PC_J).IsOpen());
        }

        [Fact]
        public void TheQuickPresetGivesTheWindowsSourceOnlyWhileTheLaptopDriveIsEmpty()
        {
            Start();
            ProgramsBridge.chapterProgramActionCall("quick");
            Assert.NotNull(InventoryManager.GetPossessedInstance(Inv.SourcePCWindows10));

            InventoryManager.RAZ();
            // With a floppy in Pupitre3's `fdPlayer` drive, the same "quick" preset gives no
            // Windows source.
            _ = Pupitre.GetByType(PupitreType.Pupitre3).fdPlayer.SetItem(InventoryItemInstance.CreateNew(Inv.cd_floppy), true);
            ProgramsBridge.chapterProgramActionCall("quick");
            Assert.Null(InventoryManager.GetPossessedInstance(Inv.SourcePCWindows10));
        }

        [Fact]
        public void ACdPutInTheDrivePlaysInTheCdPlayerUntilEjected()
        {
            Desk desk = Start();
            desk.Type("cd");
            // The Lyoko CD is put straight into the SC CD player, and two seconds let the player
            // program pick up its content type.
            _ = PupitreSc.instance.cdPlayer.SetItem(InventoryItemInstance.CreateNew(InventoryManager.GetCd_FromSoftware(CdContentType.Lyoko), false));
            desk.Frames(2f);
            Assert.Equal(CdContentType.Lyoko, ProgramsF.GetA_SC<PrgCdPlayer>().graph.selectedType);
            Assert.True(Condition(PupitreEvents.OnCalldiskLoaded, OSTarget.scOs, content: CdContentType.Lyoko));

            // Ejecting clears the selected type, opens the tray and puts the desk back to waiting
            // for a disk.
            desk.Type("cd.eject");
            Assert.Equal(CdContentType.None, ProgramsF.GetA_SC<PrgCdPlayer>().graph.selectedType);
            Assert.Equal(OpenCloseStatus.opened, PupitreSc.instance.cdPlayer.interactiveElement.openCloseStatus);
            Assert.True(Condition(PupitreEvents.OnWaitForDiskLoad, OSTarget.scOs));
        }

        [Fact]
        public void StepConditionsWaitForAnEmptyCdDriveAndNoWarriorInTheScanners()
        {
            Start();
            Assert.True(Condition(PupitreEvents.OnNoGuerrierBeingScanned, OSTarget.scOs));
            Assert.True(Condition(PupitreEvents.OnCalldiskUnloaded_Empty, OSTarget.scOs));
            _ = PupitreSc.instance.cdPlayer.SetItem(InventoryItemInstance.CreateNew(InventoryManager.GetCd_FromSoftware(CdContentType.Lyoko), false));
            // Any item in the drive makes the empty-drive condition false.
            Assert.False(Condition(PupitreEvents.OnCalldiskUnloaded_Empty, OSTarget.scOs));
        }

        [Fact]
        public void TheEnergyPanelShowsARowAnExpense()
        {
            Desk desk = Start();
            OverBlockEnergie panel = ProgramsF.GetA_SC<PrgEnergyStat>().graph.overblock;
            panel.SetupContent();
            // `SetupContent` makes one row for each entry of `Depense.liste`.
            Assert.Equal(Depense.liste.Count, panel.blockContent.childCount);
            Assert.Contains(panel.blockContent.GetComponentsInChildren<DepenseBlock>(true), b => b.linkedDepense == DepensesEnergetiques.firewall && b.nomTXT.text == DepensesEnergetiques.firewall.GetTranslatedName());
            // The names are all distinct, so a row's name text alone identifies its expense.
            Assert.Equal(Depense.liste.Count, Depense.liste.Select(d => d.GetTranslatedName()).Distinct().Count()); // a row reads its own expense

            desk.Type("firewall"); // the firewall draws its energy; the panel's display button shows the rows with their totals
            desk.Type("energystat");
            // The panel's display button is called directly, and half a second lets the totals be
            // written.
            ProgramsF.GetA_SC<PrgEnergyStat>().graph.DisplayEnergyUse();
            desk.Frames(0.5f);
            DepenseBlock firewall = panel.blockContent.GetComponentsInChildren<DepenseBlock>(true).Single(b => b.linkedDepense == DepensesEnergetiques.firewall);
            // The total text may carry a leading minus; `Trim('-')` strips it before comparing
            // with the firewall's `maintien` cost.
            Assert.Equal(DepensesEnergetiques.firewall.maintien.ToString(), firewall.energyTotalTXT.text.Trim('-'));
            firewall.OnClick();
            Assert.True(firewall.isExpanded);
        }

        [Fact]
        public void TheTelecomMonitorShowsTheTeamsPhoneMarkersAndSelectsOneByName()
        {
            Desk desk = Start();
            // An alert is started before the telecom monitor opens, and three seconds let it list
            // the team and show every phone marker.
            MissionManager.Call(AtkAlertType.towerAttackOnTower);
            desk.Type("gmap");
            desk.Type("gmap.telecom");
            desk.Frames(3f);
            var telecom = ProgramsF.GetA_SC<PrgGMap>().graph.monitorTelecom;
            Assert.Contains(VarG.odd, telecom.locateLISTE);
            Assert.All(telecom.locateLISTE, lg => Assert.True(lg.phoneGuide.gameObject.activeSelf));
            VarG.odd.realGuide.transform.position = new Vector3(40, 0, -25); // the marker follows its unit's figure
            desk.Frames(0.1f);
            Assert.Equal(new Vector3(40, 0, -25), VarG.odd.phoneGuide.transform.position);

            desk.Type("gmap.odd");
            // Typing a unit's name selects its phone marker on the global map.
            Assert.Same(VarG.odd.phoneGuide, GlobalMap3D.selectedGameObject);

            PortraitPhoneLoc aelita = telecom.instantiatedPortraits.Find(p => p.lg == VarG.aelita);
            Assert.True(aelita.btn.enabled);
            aelita.OnClick();
            Assert.Same(VarG.aelita.phoneGuide, GlobalMap3D.selectedGameObject);
            // After the click, Aelita's portrait is the only one showing selection feedback; a
            // second click clears both the selection and the feedback.
            Assert.Equal(new[] { aelita }, telecom.instantiatedPortraits.FindAll(p => p.selectionFeedback.activeSelf));
            aelita.OnClick();
            Assert.Null(GlobalMap3D.selectedGameObject);
            Assert.False(aelita.selectionFeedback.activeSelf);

            // Virtualising her at the forest's fourth tower (index 3) turns her portrait to the
            // Lyoko colour.
            LyokoGuide.Create(Lex.aelita, VirtOrigin.BtnLand, CRDManager.C(VarG.forest.towerList[3])); // her portrait follows her virtualisation
            Assert.Equal(PhoneColors.lyoko, aelita.currentColor);
        }

        [Fact]
        public void ADiaryTextShowsItsParagraphsScrambledUntilDecyphered()
        {
            Start();
            var diary = ScriptableObject.CreateInstance<TextDiaryFile>();
            diary.UUID = "realw-diary";
            diary.date = new DateTime(2017, 12, 24);
            diary.paragraphKeys = new[] { "kdiaryDecember2017_dalrenor_001" };
            // An existing reference with the same UUID is reused, and one is created only when
            // none exists, so a repeated run adds no duplicate.
            FolderFileREF file = FolderFileREF.GetList().Find(f => f.UUID == diary.UUID) ?? FolderFileREF.Create("realw-diary", DesktopFileType.diaryTextFile, SubFolderType.Origin, diary.UUID, false, false);
            FDiaryTextViewerPrefab view = ProgramsF.GetAByOS<PrgDiaryTextViewer>(OSTarget.PC3).graph;
            string paragraph = MSG.GetDalrenorDiary("kdiaryDecember2017_dalrenor_001");

            // While the file is cyphered the view shows scrambled text that does not contain the
            // paragraph.
            file.cyphered = true;
            view.SetupFromFile(diary);
            Assert.DoesNotContain(paragraph, view.contentTXT.text);
            file.cyphered = false;
            view.SetupFromFile(diary);
            // Once decyphered, the text is the upper-cased long date, a blank line, then the
            // paragraph.
            Assert.Equal(diary.date.ToLongDateString().ToUpper() + "\n\n" + paragraph, view.contentTXT.text);
        }

        [Fact]
        public void ADialledWarriorAnswersAndAClosedPhoneKeepsTheCall()
        {
            Start();
            PrgTelephone phone = ProgramsF.GetA_SC<PrgTelephone>();
            // A "0" is prepended to the number's digits, and `digit - '0'` turns each char into 0
            // to 9. For example, 612345678 is dialled as the ten digits 0612345678.
            foreach (char digit in "0" + VarG.odd.telephoneNumInt) phone.Telephone_boutonNum(digit - '0');
            // Button 12 places the call.
            phone.Telephone_boutonNum(12);
            // The custom format pads to ten digits in five pairs; 612345678 reads as
            // 06-12-34-56-78.
            Assert.Equal(string.Format("{0:00-00-00-00-00}", VarG.odd.telephoneNumInt), phone.graph.txtnumero.text);
            Assert.Same(VarG.odd, phone.appelLG);

            // Button 14 leaves `appelLG` on Odd, so the call survives it.
            phone.Telephone_boutonNum(14);
            Assert.Same(VarG.odd, phone.appelLG);

            BtnQuickPhone quick = Placeholders.CreateInScene("BtnQuickPhone", typeof(BtnQuickPhone)).GetComponent<BtnQuickPhone>();
            quick.SetLG(VarG.odd);
            VarG.odd.realFollow = VarG.odd;
            quick.OnClick();
            // Clicking the quick-phone button clears its unit's `realFollow`.
            Assert.Null(VarG.odd.realFollow);
        }

        [Fact]
        public void TheDataInterfaceHintShowsAtTheFirstKeyboardFocusOnlyAndFadesAfterAKey()
        {
            // Reset before the boot so that this run counts as the hint's first showing.
            SavedProfileOptions.tutoDataInterface_DisplayedOnce.SetValue(0);
            Desk desk = Start();
            PrgTowerDataInterface data = ProgramsF.GetA_SC<PrgTowerDataInterface>();
            GameObject hint = data.graph.learning.gameObject;
            data.OpenWin();
            desk.Frames(2f);
            // Opening the window alone does not show the hint.
            Assert.False(hint.activeSelf);

            // A double click on the keyboard area gives the window keyboard focus, which shows the
            // hint.
            data.graph.keyboardWindowInteract.OnPointerClick(new PointerEventData(EventSystem.current) { clickCount = 2 });
            Assert.True(hint.activeSelf);
            // One key press and a second of frames fade the hint and record the flag as 1.
            desk.Key(KeyCode.DownArrow);
            desk.Frames(1f);
            Assert.False(hint.activeSelf);
            Assert.True(SavedProfileOptions.tutoDataInterface_DisplayedOnce.ToBool());

            // Focus goes to the terminal and back; with the flag set, the data window regains
            // focus without the hint.
            desk.Terminal.GiveKeyboardFocus();
            data.graph.keyboardWindowInteract.OnPointerClick(new PointerEventData(EventSystem.current) { clickCount = 2 });
            Assert.Same(data, FenetreFocusManager.GetCurrent());
            Assert.False(hint.activeSelf);
        }

        [Fact]
        public void AFollowerFollowsTheCallerAndAFreedWarriorIsHungUpAndShownFree()
        {
            Desk desk = Start();
            // The story's blocker (no code of the game sets one yet).
            typeof(IFSCL.VirtualWorld.BlockingProfile).GetField("bloqueur", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(VarG.odd.blockingProfile, VoixAppel.dunbar);
            MissionManager.Call(AtkAlertType.towerAttackOnTower);
            desk.Type("gmap");
            desk.Type("gmap.telecom");
            desk.Frames(2f);
            PortraitPhoneLoc portrait = ProgramsF.GetA_SC<PrgGMap>().graph.monitorTelecom.instantiatedPortraits.Find(p => p.lg == VarG.odd);
            // A blocked warrior's portrait shows the blocked colour.
            Assert.Equal(PhoneColors.blocked, portrait.currentColor);

            desk.Type("phone");
            PrgTelephone phone = ProgramsF.GetAByOS<PrgTelephone>(Pupitre.GetCurrentlyUsedOS());
            foreach (char digit in "0" + VarG.odd.telephoneNumInt) phone.Telephone_boutonNum(digit - '0');
            phone.Telephone_boutonNum(12);
            // Dialling a blocked warrior opens the liberation system and the `annexeCaction`
            // panel.
            Assert.True(phone.graph.phoneLiberationSystem.gameObject.activeSelf);
            Assert.True(phone.graph.annexeCaction.gameObject.activeSelf);

            PhoneFollowerButton follower = Placeholders.CreateInScene("PhoneFollowerButton", typeof(PhoneFollowerButton)).GetComponent<PhoneFollowerButton>();
            follower.SetLg(VarG.yumi);
            VarG.ulrich.realFollow = VarG.yumi;
            // Clicking makes Yumi follow Odd, the warrior being called; Ulrich's following of Yumi
            // is cleared, and the button is marked selected.
            follower.OnClick();
            Assert.Same(VarG.odd, VarG.yumi.realFollow);
            Assert.Null(VarG.ulrich.realFollow);
            Assert.True(follower.selected);

            // Completing the liberation clears the blocker, hangs up and puts the portrait back to
            // the normal colour.
            phone.CompleteLiberation();
            Assert.Null(VarG.odd.blockingProfile.GetBloqueur());
            Assert.Null(phone.appelLG);
            Assert.Equal(PhoneColors.normal, portrait.currentColor);
        }
    }
}
