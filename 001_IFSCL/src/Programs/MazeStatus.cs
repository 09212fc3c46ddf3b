/*
 * Four maze states: open, opening, review and emeraudeMur, numbered 0 to 3.
 */
namespace IFSCL.Programs
{
	public enum MazeStatus
	{
		open,
		opening,
		review,
		emeraudeMur,
	}
}
