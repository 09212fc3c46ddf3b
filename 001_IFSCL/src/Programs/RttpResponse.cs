/*
 * Kinds of Rttp response; Generic shares generic's value as an alias.
 */
namespace IFSCL.Programs
{
	public enum RttpResponse
	{
		None,
		generic,
		Generic = generic,
		Abstract,
		accepted,
		netControlCd,
		rebootMegascan,
		token_MEGASCAN,
		ExtractionComplete,
	}
}
