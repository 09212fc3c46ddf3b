using System.Collections.Generic;

namespace IFSCL.Database
{
	/// <summary>
	/// The objectives of the running game.
	/// </summary>
	public static class GameObjectiveList
	{
		public static readonly List<GameObjective> objectives = new List<GameObjective>();

		public static void RemoveAllObjectives() => objectives.Clear();
	}
}
