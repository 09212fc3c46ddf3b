/*
 * States shared by networks and their modules, eight values from Alive to Send.
 */
namespace IFSCL.Programs.TryoN
{
	public enum TryoNetState
	{
		Alive,
		Broken,
		Locked,
		Auto,
		ONLINE,
		OFFLINE,
		DISCONNECTED,
		Send,
	}
}
