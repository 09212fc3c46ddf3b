/*
 * Load states of a storage; NULL is the default value, zero.
 */
namespace IFSCL.Programs
{
	public enum StorageState
	{
		NULL,
		unloaded,
		loaded,
		diskProgram,
	}
}
