/*
 * Module types; TryoNetwork.GetModule looks modules up by one.
 */
namespace IFSCL.Programs
{
	public enum TryoNetModuleType
	{
	}
}
