using System;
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
    /// <summary>The start, the desks and the terminal (issue 8, first part).</summary>
    public class BootTests : IDisposable
    {
        public void Dispose() => Desk.Quit();

        [Fact]
        public void TheStartBootsTheDeskAndItsTerminalTakesTypedLines()
        {
            Desk desk = Desk.Boot();
            Assert.Contains("window opened: terminal", desk.BootText);
            Assert.Equal(BootStatus.On, PupitreSc.instance.GetStatus());
            Assert.Same(desk.Terminal, FenetreFocusManager.GetCurrent());

            Assert.StartsWith("too meta", desk.Type("ifscl"));
            Assert.StartsWith("too meta", desk.Terminal.graph.history.text);
            Assert.Equal("ifscl", desk.Terminal.graph.dernieresCommandes[^1]);
        }

        [Fact]
        public void DesksAreFoundByOsTypeAndUse()
        {
            Desk.Boot();
            Assert.Same(PupitreSc.instance, Pupitre.GetCurrentlyUsed());
            Assert.Equal(OSTarget.scOs, Pupitre.GetCurrentlyUsedOS());
            Assert.Same(PupitreLp.instance, Pupitre.GetByOS(OSTarget.Laptop));
            Assert.Same(PupitrePc_Generic.instancePC_J, Pupitre.GetByType(PupitreType.Mac));
            Assert.True(Pupitre.IsUsingInterfaceCam(PupitreType.MainPC));

            CameraBrain.instance.SwitchPupitreCam(PupitreType.Pupitre3);
            Assert.Equal(OSTarget.jeremieOs, Pupitre.GetCurrentlyUsedOS());
            Assert.Same(PupitreLp.instance, Pupitre.GetClosest());
            Assert.False(Pupitre.IsUsingInterfaceCam());
        }
    }

    /// <summary>One booted desk for the terminal's jobs.</summary>
    public sealed class BootedDesk : IDisposable
    {
        public readonly Desk desk = Desk.Boot();
        public void Dispose() => Desk.Quit();
    }

    public class TerminalTests : IClassFixture<BootedDesk>
    {
        readonly Desk desk;
        public TerminalTests(BootedDesk booted) => desk = booted.desk;

        [Fact]
        public void EnteredLinesAreCleanedThenRewritten()
        {
            Assert.Equal("", desk.Type(""));
            Assert.Equal("", desk.Terminal.graph.GetInputFieldText());

            Assert.StartsWith("who?", desk.Type("simone;"));
            Assert.Equal("simone;", desk.Terminal.graph.dernieresCommandes[^1]);

            Assert.Contains("window opened: virtual communicator", desk.Type("virtualcom"));

            Assert.Contains("window opened: television", desk.Type("tv"));
            SavedSettingsOptions.parenthesisMode.SetValue(1);
            try { Assert.Contains("window minimised: television", desk.Type("tv(min)")); }
            finally { SavedSettingsOptions.parenthesisMode.SetValue(0); }
            Assert.Contains("window closed: television", desk.Type("tv"));
        }

        [Fact]
        public void AnUnknownCommandStaysInTheFieldOrIsRecorded()
        {
            Assert.Contains("command unknown (kept in the field: zzz)", desk.Type("zzz"));
            Assert.Equal("zzz", desk.Terminal.graph.GetInputFieldText());
            Assert.DoesNotContain("zzz", desk.Terminal.graph.dernieresCommandes);

            SavedSettingsOptions.keepCmdInTerminal.SetValue(0);
            try { Assert.Contains("command unknown", desk.Type("yyy")); }
            finally { SavedSettingsOptions.keepCmdInTerminal.SetValue(1); }
            Assert.Equal("", desk.Terminal.graph.GetInputFieldText());
            Assert.Equal("yyy", desk.Terminal.graph.dernieresCommandes[^1]);
        }

        [Fact]
        public void TheChainTriesBuiltInsThenGuardsThenFamiliesThenQuips()
        {
            Assert.Contains("popup (OnOff)", desk.Type("f.5.x"));
            Assert.StartsWith("incorrect value", desk.Type("gmap.9999999"));
            Assert.StartsWith("what else?", desk.Type("codelyoko"));
            // "kernel" is the Kadic OS's only: elsewhere the word is unknown.
            CameraBrain.instance.SwitchPupitreCam(PupitreType.Pupitre3);
            PupitreLp.instance.Boot(true);
            try { Assert.Contains("command unknown", desk.Type("kernel")); }
            finally { CameraBrain.instance.SwitchPupitreCam(PupitreType.SC); desk.Type(""); }
        }

        [Fact]
        public void ACommandOfAProgramNotInstalledHereIsUnknown()
        {
            Assert.Contains("command unknown", desk.Type("monoscan"));
            ProgramsF.GetA_SC<PrgMonoscan>().Install(true);
            try { Assert.DoesNotContain("command unknown", desk.Type("monoscan")); }
            finally { ProgramsF.GetA_SC<PrgMonoscan>().Uninstall(true); }
        }
    }
}
