/*
 * Scanner states; IDLE is the only one and the default.
 */
namespace IFSCL.Programs
{
	public enum ScannerState
	{
		IDLE,
	}
}
