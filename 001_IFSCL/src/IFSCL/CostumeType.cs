/*
 * Costume choices for a character, with none as the default.
 */
namespace IFSCL
{
	public enum CostumeType
	{
		none,
		outsideLyoko,
		combat,
		virtualized,
		Chat,
		Angry,
		PEKKA_B,
		PlutoLSD,
	}
}
