namespace IFSCL.RealWorld.Inventory
{
	public class InventoryManager
	{
	}
}
