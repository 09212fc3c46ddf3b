/*
 * Declares one value, programDisk, which is the default zero.
 */
namespace IFSCL.Programs
{
	public enum ProgramPortability
	{
		programDisk,
	}
}
