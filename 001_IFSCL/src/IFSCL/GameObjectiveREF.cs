using System;

namespace IFSCL
{
	public static class GameObjectiveREF
	{
		public static void AddNew(GameObjective objective, bool withBubble = false, BubbleT bubble = default(BubbleT))
		{
			throw new NotImplementedException("GameObjectiveREF.AddNew");
		}

		public static void RemoveIfAdded(GameObjective objective)
		{
			throw new NotImplementedException("GameObjectiveREF.RemoveIfAdded");
		}
	}
}
