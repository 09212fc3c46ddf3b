/*
 * The three animation styles an Rv color entry can name.
 */
namespace IFSCL.Programs
{
	public enum RvAnim
	{
		Default,
		Enhanced,
		Neurotic,
	}
}
