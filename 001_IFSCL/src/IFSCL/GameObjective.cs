/*
 * Objectives the running game can hold in GameObjectiveList.objectives.
 */
namespace IFSCL
{
	public enum GameObjective
	{
		titre7,
		shield_5,
		MAISON_CD,
		ActivateTrStab,
		Guardian_loc_locator,
		SC_CONNECTER_INTERFACE_LYOKO_POUR_DETECTER_DEBUT_ALERTE,
	}
}
