/*
 * Kinds of map item; each alias shares the value it is set to.
 */
namespace IFSCL
{
	public enum RealMapItemType
	{
		none = 0,
		None = none,
		dontknow = none,
		Telecom,
		message = Telecom,
		localizedMission = Telecom,
		/// <summary>
		/// Takes the value after Telecom, so Tower is 2.
		/// </summary>
		Tower,
		powerG = Tower,
		support = Tower,
		Autobus,
		AttackTarget_Autobus = Autobus,
		log_PublicTransport = Autobus,
		transports = Autobus,
		Meteor,
		meteor = Meteor,
		AttackTarget_Season = Meteor,
		Plane,
		FighterAircraft = Plane,
		Train,
		train = Train,
		plan,
		cityMap,
		volcanique,
		cda,
	}
}
