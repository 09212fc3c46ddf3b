/*
 * Declares an empty class with no members of any kind.
 */
namespace IFSCL.AbstractWorld
{
	public class T_Overlord
	{
	}
}
