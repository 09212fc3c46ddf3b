using System.Linq;
using IFSCL;
using IFSCL.VirtualWorld;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The virtual world's rules, on the world the scene set-up builds.</summary>
    public class VirtualWorldTests
    {
        /// <summary>The world alone: no program window is open, so no program's bridge is registered
        /// (another test may have run the scene's registrations before).</summary>
        static void NewWorld()
        {
            foreach (var f in typeof(IFSCL.ProgramsBridge).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
                if (typeof(System.Delegate).IsAssignableFrom(f.FieldType)) f.SetValue(null, null);
            EngineLoop.Reset();
            new GameObject("GameSceneTime").AddComponent<GameSceneTime>();
            VirtualWorldScene.Build();
            EngineLoop.Step();
        }

        [Fact]
        public void Chapter4PresetSpawnsMonstersActivatesATowerAndMovesAelita()
        {
            NewWorld();
            VarG.aelita.virtualProtocols.RandomDirectVirt(true, true);
            ChapterLyokoAction.Call("", 4);

            LyokoGuide aelita = VarG.aelita.GetGuide();
            Assert.Same(VarG.desert, aelita.GetTerritoire());
            Assert.True(aelita.inTour);
            Assert.Equal(VarG.desert.towerList[9].inUniverseID, aelita.UnivIDAccessibleTower);
            Assert.Equal(new[] { VarG.desert.towerList[2] }, Tour.ReturnActiveTowers(Camp.xana));
            Assert.True(Camps.xana.HasActivatedTower_In(VarG.scLyoko));
            var monsters = LyokoGuide.liste.Where(g => g.camp == Camp.xana).ToList();
            Assert.Equal(3, monsters.Count);
            Assert.All(monsters, m => Assert.Same(VarG.desert, m.GetTerritoire()));

            ChapterLyokoAction.Call("", 4);
            Assert.Single(Tour.ReturnActiveTowers(Camp.xana));
            Assert.Equal(5, LyokoGuide.liste.Count(g => g.camp == Camp.xana));
        }

        [Fact]
        public void AWarriorGoesThroughTheScannersToLyokoAndBack()
        {
            NewWorld();
            Scanner scanner = Scanner.GetScanner(1);
            scanner.ConfirmWanabeTransf(VarG.odd.character);
            Assert.True(VarG.odd.IsTransf());
            VarG.odd.DoScanner(false);
            Assert.True(VarG.odd.IsScan() && VarG.odd.IsInScanner());

            LyokoGuide.Create(Lex.odd, VirtOrigin.BtnLand, CRDManager.C(VarG.forest.towerList[3]), 0, true);
            Assert.True(VarG.odd.IsVirt());
            Assert.False(VarG.odd.IsScan());
            Assert.True(scanner.IsWorkingAndAvailable());
            Assert.Same(VarG.forest, VarG.odd.GetGuide().GetTerritoire());

            VarG.odd.SetInDevirt(false);
            Assert.False(VarG.odd.IsVirt());
            Assert.True(VarG.odd.IsInDevirt());
            Assert.NotNull(Scanner.GetScannerByName(VarG.odd.character));

            Scanner.Vider_PossibleDevirt();
            Assert.False(VarG.odd.IsInDevirt() || VarG.odd.IsInScanner());
            Assert.Equal(3, Scanner.liste.Count(s => s.IsWorkingAndAvailable()));
        }

        [Fact]
        public void AWarriorAlreadyVirtualizedIsMovedNotDoubled()
        {
            NewWorld();
            LyokoGuide first = LyokoGuide.CreateOrTp(Lex.AELITA, CRDManager.C(VarG.ice.towerList[0]));
            LyokoGuide again = LyokoGuide.CreateOrTp(Lex.AELITA, CRDManager.C(VarG.mountain.towerList[5]));
            Assert.Same(first, again);
            Assert.Single(LyokoGuide.liste, g => g.IsNamed(Lex.AELITA));
            Assert.Same(VarG.mountain, VarG.aelita.GetGuide().GetTerritoire());
            Assert.True(VarG.aelita.GetGuide().inTour);
        }

        [Fact]
        public void UnknownSectorsAndWarriorsAreNotFound()
        {
            NewWorld();
            Assert.Same(VarG.forest, Territoire.GetByName("FOREST"));
            Assert.False(Territoire.IsATerritoire("atlantis"));
            Assert.False(Territoire.IsATerritoire("carthage", false));
            Assert.False(Territoire.IsATerritoire("replikaforest", true, true));
            Assert.Same(VarG.jeremie, LyokoGuerrier.GetByName("jeremie"));
            Assert.Null(LyokoGuerrier.GetByName("sissi"));
            Assert.False(LyokoGuerrier.IsLyokoGuerrier("bob"));
            Assert.True(CRDManager.C("atlantis").IsNotLocalizable());
            Assert.True(CRDManager.C(VarG.ulrich).IsNotLocalizable());
        }

        [Fact]
        public void ATowerHeldByAnotherCampIsTakenOverAndItsEnergyGivenBack()
        {
            NewWorld();
            Tour tower = VarG.ice.towerList[6];
            Camps.xana.ActiverTourFinal(tower, false, TowerAttackType.DIGITAL_SEA);
            int xanaEnergy = Camps.xana.energyProvider.tauxACTUEL;
            Assert.Equal(Camp.xana, tower.energyProfile.GetCampDominant());

            Camps.jeremie.ActiverTour(tower.inUniverseID, true);
            Assert.True(tower.IsActivatedBy(Camp.jeremie));
            Assert.True(tower.takingControlBlipVFX);
            Assert.Equal(xanaEnergy + 1, Camps.xana.energyProvider.tauxACTUEL);
            Assert.Equal(Camp.jeremie, tower.energyProfile.GetCampDominant());
            Assert.Equal(0f, tower.GetScDamage());

            int jeremieEnergy = Camps.jeremie.energyProvider.tauxACTUEL;
            Camps.jeremie.ActiverTour(tower.inUniverseID, true);
            Assert.Equal(jeremieEnergy, Camps.jeremie.energyProvider.tauxACTUEL);

            tower.Desactiver(Camp.xana);
            Assert.True(tower.IsActivatedBy(Camp.neutre));
            Assert.Equal(jeremieEnergy + 1, Camps.jeremie.energyProvider.tauxACTUEL);
        }
    }
}
