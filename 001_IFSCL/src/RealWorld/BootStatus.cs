namespace IFSCL.RealWorld
{
	public enum BootStatus
	{
		Off = 0,
		Booting,
		boot = Booting,
		startingUp = Booting,
		reboot,
		internalMainOs_reboot_phase = reboot,
		On,
		ON = On,
		on = On,
		running = On,
		Ready = On,
		LoggedIn = On,
		commandInput = On,
		programsAvailable = On,
		proceduresInitialized = On,
	}
}
