using System;
using IFSCL;
using IFSCL.RealWorld.Inventory;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Story, save, phone and real world (issue 7).</summary>
    public class RealWorldTests : IDisposable
    {
        public void Dispose() => IFSCL.UI.BubbleThoughtManager.displayed.Clear();

        /// <summary>The story's registration only: the chapters' steps reach no program.</summary>
        static void Registrations()
        {
            EngineLoop.Reset();
            typeof(StoryStepsRegistrar).GetMethod("RegisterProgramsBridge", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, null);
            new GameObject("BanqueSonore").AddComponent<BanqueSonore>();
            InventoryManager.RAZ();
            IFSCL.Database.GameObjectiveList.RemoveAllObjectives();
        }

        [Fact]
        public void ChapterStartsWithItsInitThenItsSteps()
        {
            Registrations();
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

            ChapterManager.StartChapter(3, 2);
            Assert.Equal(3, ChapterManager.currentChapter.id);
            Assert.Equal(2, ChapterManager.currentStep);
            Assert.NotNull(InventoryManager.GetPossessedInstance(Inv.keyCard));
            Assert.False(GameObjectiveInstance.IsAddedToCurrentGame(GameObjective.titre7));
        }
    }
}
