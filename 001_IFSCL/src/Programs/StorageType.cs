/*
 * The two storage kinds, cederom_repertory and floppyDisk, valued zero and one.
 */
namespace IFSCL.Programs
{
	public enum StorageType
	{
		cederom_repertory,
		floppyDisk,
	}
}
