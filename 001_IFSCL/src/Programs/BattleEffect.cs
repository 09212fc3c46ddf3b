/*
 * Battle effects; a card keeps an int for each one in a dictionary.
 */
namespace IFSCL.Programs
{
	public enum BattleEffect
	{
		confusion
	}
}
