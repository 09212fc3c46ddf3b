/*
 * Declares an empty class in the virtual-world namespace, with no members.
 */
namespace IFSCL.VirtualWorld
{
	public class SecteurColor
	{
	}
}
