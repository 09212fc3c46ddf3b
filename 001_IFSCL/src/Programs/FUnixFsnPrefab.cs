/*
 * Binds the PrgUnixFsn program to a content prefab that adds nothing to the base class.
 */
using IFSCL.Programs;

namespace IFSCL.Programs
{
	public class FUnixFsnPrefab : FContentPrefab<PrgUnixFsn>
	{
	}
}
