/*
 * Declares one repair origin, Echelon8, which is the default zero.
 */
namespace IFSCL.Programs
{
	public enum RepairOrigin
	{
		Echelon8,
	}
}
