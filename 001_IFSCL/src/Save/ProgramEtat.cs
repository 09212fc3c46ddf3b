/*
 * A program state with a single value, App.
 */
namespace IFSCL.Save
{
	public enum ProgramEtat
	{
		App,
	}
}
