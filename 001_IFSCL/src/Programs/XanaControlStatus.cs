/*
 * none, None, NONE, NORMAL and NULL are all 0; hidden follows as 1.
 */
namespace IFSCL.Programs
{
	public enum XanaControlStatus
	{
		none,
		None = none,
		NONE = none,
		NORMAL = none,
		NULL = none,
		hidden,
		indefinite,
		lyoko,
		olympe,
		Adopted,
		LWcontrol,
		msg_GoToLgPos,
		TOVIRTUALIZE2,
		Xanafied,
		TotalityXanafied
	}
}
