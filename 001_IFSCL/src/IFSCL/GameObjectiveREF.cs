using System;
using IFSCL.Database;
using IFSCL.UI;

namespace IFSCL
{
	public static class GameObjectiveREF
	{
		/// <summary>
		/// Adds the objective to the running game once, with the thought bubble when asked.
		/// </summary>
		public static void AddNew(GameObjective objective, bool withBubble = false, BubbleT bubble = default(BubbleT))
		{
			if (GameObjectiveList.objectives.Contains(objective)) return;
			GameObjectiveList.objectives.Add(objective);
			if (withBubble)
				BubbleThoughtManager.Call(bubble);
		}

		public static void RemoveIfAdded(GameObjective objective)
		{
			GameObjectiveList.objectives.Remove(objective);
		}
	}
}
