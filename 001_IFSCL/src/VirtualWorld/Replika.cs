/*
 * Declares an empty static class in the virtual-world namespace, with no members.
 */
namespace IFSCL.VirtualWorld
{
	public static class Replika
	{
	}
}
