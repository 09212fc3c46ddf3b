namespace IFSCL.RealWorld.Inventory
{
	public class InventoryItemInstance
	{
	}
}
