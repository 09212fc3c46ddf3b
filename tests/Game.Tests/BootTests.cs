using IFSCL;
using IFSCL.Programs;
using IFSCL.RealWorld;
using Player;
using Xunit;

namespace Game.Tests
{
    /// <summary>The start, the desks and the terminal (issue 8, first part).</summary>
    public class BootTests : System.IDisposable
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
}
