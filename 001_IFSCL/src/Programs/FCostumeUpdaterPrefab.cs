/*
 * View of the costume updater window, with no members beyond its generic base.
 */
namespace IFSCL.Programs
{
	public class FCostumeUpdaterPrefab : FContentPrefab<PrgCostumeUpdater>
	{
	}
}
