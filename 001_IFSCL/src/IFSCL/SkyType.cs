/*
 * Two sky kinds: Sunshine is 0 and GreenLanding is 1.
 */
namespace IFSCL
{
	public enum SkyType
	{
		Sunshine,
		GreenLanding
	}
}
