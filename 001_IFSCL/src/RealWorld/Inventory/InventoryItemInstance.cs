using System;
using IFSCL.Programs;

namespace IFSCL.RealWorld.Inventory
{
	/// <summary>
	/// One item the player holds or has put in a device, made from its item data.
	/// </summary>
	public class InventoryItemInstance
	{
		public ScriptableItem item;

		public static InventoryItemInstance CreateNew(Inv item)
		{
			throw new NotImplementedException("InventoryItemInstance.CreateNew");
		}

		public static InventoryItemInstance CreateNew(ScriptableItem item, bool addToInventory)
		{
			throw new NotImplementedException("InventoryItemInstance.CreateNew");
		}

		public string GetTranslatedName()
		{
			throw new NotImplementedException("InventoryItemInstance.GetTranslatedName");
		}

		public SoftwareCode GetSoftwareCode(bool _canBeNull = false)
		{
			throw new NotImplementedException("InventoryItemInstance.GetSoftwareCode");
		}

		public bool CanBeStructured()
		{
			throw new NotImplementedException("InventoryItemInstance.CanBeStructured");
		}

		public bool CanBeUploaded()
		{
			throw new NotImplementedException("InventoryItemInstance.CanBeUploaded");
		}
	}
}
