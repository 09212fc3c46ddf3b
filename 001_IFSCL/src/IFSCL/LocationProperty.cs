/*
 * Location names; LocManager finds a loaded location by the object name "LOC_" followed by one of
 * these names.
 */
namespace IFSCL
{
	public enum LocationProperty
	{
		Pupitre,
		Laboratoire,
		SectorScanner,
		scannersNeeded,
		scSolusRoom,
		ELEVATOR,
		Locker,
		IsolationRoom,
		SectorForest,
		Forest_SCkidnap,
		Bedroom,
		Bedroom_upperFloor,
		Intro2_bedroomParents,
		Dormitory,
		Xana_firstDay,
		xana_aelita_room,
		TrainStation_outside,
		CITY_ARCHIVES,
		Ch00_LAB,
		Ch00_AJD2,
		Ch00_AJD3,
	}
}
