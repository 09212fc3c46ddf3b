/*
 * Declares VirtualMap, an empty class with no fields or methods.
 */
namespace IFSCL.VirtualWorld
{
	public class VirtualMap
	{
	}
}
