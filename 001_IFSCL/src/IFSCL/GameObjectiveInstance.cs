using System;

namespace IFSCL
{
	public static class GameObjectiveInstance
	{
		public static bool IsAddedToCurrentGame(GameObjective objective)
		{
			throw new NotImplementedException("GameObjectiveInstance.IsAddedToCurrentGame");
		}
	}
}
