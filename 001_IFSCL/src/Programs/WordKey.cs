/*
 * Each constant holds its own name as text, used as a key into the word table; indispo also
 * appears in WordName with the same value.
 */
namespace IFSCL.Programs
{
	/// <summary>
	/// Keys of the word table.
	/// </summary>
	public static class WordKey
	{
		public const string cannotBeAnalyzed = "cannotBeAnalyzed";
		public const string disabled = "disabled";
		public const string erreurCoord = "erreurCoord";
		public const string indispo = "indispo";
		public const string noLwSelected = "noLwSelected";
		public const string noTowerSelected = "noTowerSelected";
		public const string targetCoordScrambled = "targetCoordScrambled";
		public const string territoire = "territoire";
		public const string valuesError = "valuesError";
	}
}
