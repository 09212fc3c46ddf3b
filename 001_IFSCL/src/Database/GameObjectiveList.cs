using System;

namespace IFSCL.Database
{
	/// <summary>
	/// The objectives of the running game.
	/// </summary>
	public static class GameObjectiveList
	{
		public static void RemoveAllObjectives() => throw new NotImplementedException("GameObjectiveList.RemoveAllObjectives");
	}
}
