/*
 * Kinds of screen fade: None, ToBlack, FromBlack, White and Blind.
 */
namespace IFSCL
{
	public enum FadeType
	{
		None,
		ToBlack,
		FromBlack,
		White,
		Blind
	}
}
