/*
 * The enum a circuit slot uses to name the item it holds.
 */
namespace IFSCL.Programs
{
	public enum ScConfigNames
	{
	}
}
