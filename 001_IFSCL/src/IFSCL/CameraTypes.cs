/*
 * Five camera kinds, numbered from Inferospection 0 to GMap 4.
 */
namespace IFSCL
{
	public enum CameraTypes
	{
		Inferospection,
		Foret,
		Factory,
		Mansion,
		GMap,
	}
}
