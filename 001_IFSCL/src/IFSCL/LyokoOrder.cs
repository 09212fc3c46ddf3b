/*
 * Four named order values, with no behaviour attached to them.
 */
namespace IFSCL
{
	public enum LyokoOrder
	{
		None,
		Persecute,
		mer,
		seaSpider
	}
}
