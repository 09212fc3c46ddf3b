/*
 * Off is 0, Booting 1, reboot 2, On 3; every later name aliases On.
 */
namespace IFSCL.RealWorld
{
	public enum BootStatus
	{
		Off = 0,
		Booting,
		boot = Booting,
		startingUp = Booting,
		reboot,
		On,
		ON = On,
		on = On,
		internalMainOs_reboot_phase = On,
		running = On,
		Ready = On,
		LoggedIn = On,
		commandInput = On,
		programsAvailable = On,
		proceduresInitialized = On,
	}
}
