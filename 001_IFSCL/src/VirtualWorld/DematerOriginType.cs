/*
 * An enum of eight values naming origin types; SC is zero.
 */
namespace IFSCL.VirtualWorld
{
	public enum DematerOriginType
	{
		SC,
		LYOKO_WARRIOR,
		JEREMIE_WARRIOR,
		NAVIGATOR,
		INTERRUPT_IRIS_CLICK,
		diffVirtFail,
		killProc,
		skidDeloaded
	}
}
