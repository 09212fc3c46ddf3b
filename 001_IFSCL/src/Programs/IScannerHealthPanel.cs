/*
 * Scanner health panel interface; it declares no members.
 */
namespace IFSCL.Programs
{
	public interface IScannerHealthPanel
	{
	}
}
