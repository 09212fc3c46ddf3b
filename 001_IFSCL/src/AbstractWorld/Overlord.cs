/*
 * Declares an empty class with no fields, methods or state.
 */
namespace IFSCL.AbstractWorld
{
	public class Overlord
	{
	}
}
