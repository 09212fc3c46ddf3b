/*
 * An enum with a single value, Talk, which RadialMenu can record as disabled.
 */
namespace IFSCL.UI
{
	public enum RadialButton
	{
		Talk,
	}
}
