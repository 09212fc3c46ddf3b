/*
 * Values an inventory item carries, saved and restored with it.
 */
namespace IFSCL.RealWorld.Inventory
{
	public enum SwapID
	{
		Missions,
		cannon,
		A_Usb_TuDoIt,
	}
}
