/*
 * Tells whether an objective is currently listed in GameObjectiveList.objectives.
 */
using System;
using IFSCL.Database;

namespace IFSCL
{
	public static class GameObjectiveInstance
	{
		public static bool IsAddedToCurrentGame(GameObjective objective)
		{
			return GameObjectiveList.objectives.Contains(objective);
		}
	}
}
