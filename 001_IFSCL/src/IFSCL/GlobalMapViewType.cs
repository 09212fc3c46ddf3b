/*
 * Eight named values for the global map's view type, without behaviour.
 */
namespace IFSCL
{
	public enum GlobalMapViewType
	{
		gyro,
		City,
		Factory,
		Loc,
		PLAYER_TEAM,
		Something,
		nuclearPowerPlant,
		storyCharacter,
	}
}
