/*
 * Four kinds of desk, valued 0 to 3 in order.
 */
namespace IFSCL
{
	public enum PupitreType
	{
		SC,
		MainPC,
		Mac,
		Pupitre3,
	}
}
