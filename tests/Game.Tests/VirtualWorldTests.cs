using System.Linq;
using IFSCL;
using IFSCL.Programs;
using IFSCL.VirtualWorld;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class VirtualWorldTests
    {
        static void NewWorld()
        {
            EngineLoop.Reset();
            new GameObject("GameSceneTime").AddComponent<GameSceneTime>();
            VirtualWorldScene.Build();
            EngineLoop.Step();
        }

        [Fact]
        public void Smoke()
        {
            NewWorld();
            VarG.aelita.virtualProtocols.RandomDirectVirt(true, true);
            ChapterLyokoAction.Call("electricAtk", 2);
            Assert.True(VarG.aelita.IsVirt());
            Assert.Single(Tour.ReturnActiveTowers(Camp.xana));
            ChapterLyokoAction.Call("", 4);
            ChapterLyokoAction.Call("reposAelitaCH3", 3);
            ChapterLyokoAction.Call("monstersForGuardian", 5);
            ChapterLyokoAction.Call("towerRatsAttack", 5);
            ChapterLyokoAction.Call("defendRatsTower", 5);
            ChapterLyokoAction.Call("defendRatsTowerFirst", 5);
            VarG.ulrich.virtualProtocols.RandomDirectVirt(true, true);
            ChapterLyokoAction.Call("firstMonsters", 6);
            ChapterLyokoAction.Call("removeTowers", 6);
            ChapterLyokoAction.Call("setupWayTowerDefense", 7);
            ChapterLyokoAction.Call("megatanksToTower", 7);
            ChapterLyokoAction.Call("setupAfterCocoon", 7);
            EngineLoop.Run(45f);
            ChapterLyokoAction.Call("guardianTP", 5);
            ChapterLyokoAction.Call("accueilUlrich", 5);
        }
    }
}
