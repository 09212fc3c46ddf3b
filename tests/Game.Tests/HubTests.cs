/*
 * Covers language-dependent texts, terminal printing through the ProgramsBridge hooks, story
 * constants, timers on the scene clock, and popups and bubbles, all of which live in shared static
 * state. The fields keep the bridge delegates that were in place when the test object was built.
 * Dispose puts those delegates back, closes every open popup, clears the bubbles and resets the
 * loop. A test can therefore swap a hook for a recorder and leave nothing behind for the next one.
 */
using System;
using System.Collections.Generic;
using IFSCL;
using IFSCL.Database;
using IFSCL.Programs;
using IFSCL.UI;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class HubTests : IDisposable
    {
        /// <summary>
        /// Captured at construction, before any test body runs, so Dispose can reinstate the real
        /// delegate after a test replaces it with a recorder.
        /// </summary>
        readonly Action<OSTarget, string> addHistory = ProgramsBridge.terminalAddHistory;
        readonly Action storyChanged = ProgramsBridge.terminalOnStoryConstantChangedAllOs;

        public HubTests()
        {
            // Each test starts from a reset loop in English, so the first assertion below expects
            // the English text.
            EngineLoop.Reset();
            VarG.langage = "en";
        }

        public void Dispose()
        {
            VarG.langage = "en";
            ProgramsBridge.terminalAddHistory = addHistory;
            ProgramsBridge.terminalOnStoryConstantChangedAllOs = storyChanged;
            while (PopupManager.IsTherePopupActivated()) PopupManager.Close();
            // Bubbles are cleared directly rather than closed, since one close call is not looped
            // here the way popups are.
            BubbleThoughtManager.displayed.Clear();
            EngineLoop.Reset();
        }

        [Fact]
        public void TextsFollowTheLanguageAndPrintsGoToTheTerminalOfTheirOsInTheirColour()
        {
            // The same call gives another text after VarG.langage changes, so the lookup reads the
            // language each time it is called.
            Assert.Equal("proc. Unavailable", ProgramsF.StringPasDispo());
            VarG.langage = "fr";
            Assert.Equal("proc. Indisponible", ProgramsF.StringPasDispo());
            Assert.Equal("indisponible: scan en cours d'exécution", MSG.GetSentence(SentenceKey.impoScanInProgress));
            // An unknown key comes back unchanged instead of failing.
            Assert.Equal("noSuchKey", MSG.GetWord("noSuchKey"));

            var lines = new List<(OSTarget, string)>();
            // The recorder collects each (OS, text) pair in call order, so the expected array also
            // checks the order.
            ProgramsBridge.terminalAddHistory = (os, text) => lines.Add((os, text));
            MSG.PrintSentence(SentenceKey.impoScanInProgress, OSTarget.aelitaOs, MSGcolor.warning);
            MSG.PrintAlreadyOpened("superscan", OSTarget.franzOs);
            // The warning colour wraps the sentence in an orange colour tag. PrintAlreadyOpened
            // passes no colour, so its line stays plain and goes to the OS it was given.
            Assert.Equal(new[]
            {
                (OSTarget.aelitaOs, "<color=orange>indisponible: scan en cours d'exécution</color>"),
                (OSTarget.franzOs, "superscan: déjà ouvert.e"),
            }, lines);
        }

        [Fact]
        public void StoryConstantsAreSetAndReadBackAndTellTheTerminalsOfAChange()
        {
            // The list is preloaded before GetByEnum and GetREF are used.
            StoryConstantList.PRE_LOAD();
            int told = 0;
            ProgramsBridge.terminalOnStoryConstantChangedAllOs = () => told++;
            StoryConstant flag = StoryConstantREF.GetByEnum(StoryConstantType.terminalStatus);
            Assert.True(flag.IsOff());

            flag.Set(true);
            // The repeated Set(true) leaves told at 1, so the hook is expected to run only when
            // the value changes.
            flag.Set(true);
            Assert.True(StoryConstantList.GetREF(StoryConstantType.terminalStatus).IsOn());
            Assert.Equal(1, told);
            // Moving from on to 3 is a change, so told becomes 2, and the runtime value reads back
            // as 3.
            flag.Set(3);
            Assert.Equal(3, flag.GetRuntimeValue());
            Assert.Equal(2, told);
            // The second argument turns the constant off without a notification, so told stays at
            // 2.
            flag.Set(false, true);
            Assert.True(flag.IsOff());
            Assert.Equal(2, told);
        }

        [Fact]
        public void TimersEndAfterTheirTimeOnTheSceneClock()
        {
            GameSceneTime clock = new GameObject("GameSceneTime").AddComponent<GameSceneTime>();
            // One time unit per second with the hour as the unit. The cooldown of 2 therefore ends
            // two hours after midnight: still running after 1.5 s and over after 2.5 s.
            clock.timeUnitDuration = 1f;
            TimeManager.Set(2004, 10, 10, TimeUnitType.Hour);
            var cooldown = new TimeUnitDateManager(RttpResponse.rebootMegascan);
            cooldown.Set(2, AgendaTimeMarkerType.rebootAvailable);
            Assert.Equal(new DateTime(2004, 10, 10, 2, 0, 0), cooldown.GetDateTime());
            EngineLoop.Run(1.5f);
            Assert.True(cooldown.IsRUNNING());
            EngineLoop.Run(1f);
            Assert.False(cooldown.IsRUNNING());
            Assert.True(cooldown.IsOVER());
            // DESACTIVER clears the over state, so IsOVER is false again.
            cooldown.DESACTIVER();
            Assert.False(cooldown.IsOVER());
            // The expected 20:00 of the previous day is six hours before 02:00, so the abstract
            // time is expected to stand on the whole hour after the 2.5 s run.
            TimeManager.ABSTRACT_TIME.RemoveTimeUnits(6);
            Assert.Equal(new DateTime(2004, 10, 9, 20, 0, 0), TimeManager.ABSTRACT_TIME.dateTime);

            int ticks = 0;
            // A 0.5 s timer does not tick until Launch. Over 1.05 s it ticks at 0.5 and 1.0, and
            // the extra 0.05 keeps the second tick inside the run. After Stop it stays at 2.
            var timer = new MainTimer("T_test", 0.5f);
            timer.InvokeSetup(() => ticks++);
            EngineLoop.Run(1f);
            Assert.Equal(0, ticks);
            timer.Launch();
            EngineLoop.Run(1.05f);
            Assert.Equal(2, ticks);
            timer.Stop();
            EngineLoop.Run(1f);
            Assert.Equal(2, ticks);

            bool done = false;
            // 0.4 s is short of the 0.5 s delay, and the following 0.2 s brings the total to 0.6
            // s, so the action has run.
            clock.StartDelayedAction(0.5f, () => done = true);
            EngineLoop.Run(0.4f);
            Assert.False(done);
            EngineLoop.Run(0.2f);
            Assert.True(done);
        }

        [Fact]
        public void PopupsAndBubblesStayOnScreenUntilClosed()
        {
            PopupManager.displayed.Clear();
            BubbleThoughtManager.displayed.Clear();
            // Two popups open and animate until the 0.5 s run ends. They are listed in opening
            // order, Close removes the newer "Unavailable" one, and the white-screen end closes
            // the one left.
            PopupManager.DisplayFutureOnlyPopup();
            PopupManager.DisplayImpossible(TypePopup.OnOff);
            Assert.True(PopupManager.IsTherePopupAnimating());
            EngineLoop.Run(0.5f);
            Assert.False(PopupManager.IsTherePopupAnimating());
            Assert.Equal(new[] { "This part will be added in a later version of the game", "Unavailable" },
                PopupManager.displayed.ConvertAll(p => p.text));
            PopupManager.Close();
            Assert.Equal(TypePopup.FutureFeature, Assert.Single(PopupManager.displayed).type);
            Popup.OnFenlerenWhiteScreenEnd();
            Assert.False(PopupManager.IsTherePopupActivated());

            // The expected text is the enum name SetupPterodWarning without "Warning", followed by
            // " for Odd".
            BubbleThoughtManager.Call(BubbleT.SetupPterodWarning, "Warning", " for Odd");
            Assert.Equal("SetupPterod for Odd", Assert.Single(BubbleThoughtManager.displayed).text);
            BubbleThoughtManager.Close();
            Assert.Empty(BubbleThoughtManager.displayed);
        }
    }
}
