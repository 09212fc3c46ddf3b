/*
 * The four revirt states, from Normal, the default, through Tired.
 */
namespace IFSCL.Programs
{
	public enum RevirtStatus
	{
		Normal,
		Exhausted,
		Recovery,
		Tired,
	}
}
