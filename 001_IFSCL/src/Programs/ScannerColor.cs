/*
 * Scanner colors; blue is the first value and so the default.
 */
namespace IFSCL.Programs
{
	public enum ScannerColor
	{
		blue,
		red,
	}
}
