using IFSCL.Database;

namespace IFSCL.Programs
{
	/// <summary>
	/// Access to the game balance values by type.
	/// </summary>
	public static class GameBalanceList
	{
		public static GameBalanceREF GetREF(GameBalanceType _type)
		{
			return GameBalanceREF.GetByEnum(_type);
		}
	}
}
