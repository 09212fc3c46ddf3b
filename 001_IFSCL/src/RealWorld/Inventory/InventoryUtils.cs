namespace IFSCL.RealWorld.Inventory
{
	public class InventoryUtils
	{
	}
}
