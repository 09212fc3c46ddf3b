/*
 * Three scanner kinds, A, B and C, valued 0 to 2.
 */
namespace IFSCL
{
	public enum ScannerType
	{
		A,
		B,
		C,
	}
}
