using System;
using IFSCL.Programs;

namespace IFSCL.RealWorld.Inventory
{
	/// <summary>
	/// The player's inventory of real-world items (CDs, floppy disks, keys, notebook).
	/// </summary>
	public static class InventoryManager
	{
		public static void AddItem(Inv item)
		{
			throw new NotImplementedException("InventoryManager.AddItem");
		}

		public static void RAZ()
		{
			throw new NotImplementedException("InventoryManager.RAZ");
		}

		public static void ReceiveNotebook()
		{
			throw new NotImplementedException("InventoryManager.ReceiveNotebook");
		}

		public static bool IsItemInstancePossessed(Inv item, SwapID swapID)
		{
			throw new NotImplementedException("InventoryManager.IsItemInstancePossessed");
		}

		public static InventoryItemInstance GetPossessedInstance(Inv item, bool includeInDevices = false, SwapID swapID = SwapID.Missions)
		{
			throw new NotImplementedException("InventoryManager.GetPossessedInstance");
		}

		public static InventoryItemInstance GetPossessedInstance(string itemName)
		{
			throw new NotImplementedException("InventoryManager.GetPossessedInstance");
		}

		public static ScriptableItem GetCd_FromSoftware(CdContentType software)
		{
			throw new NotImplementedException("InventoryManager.GetCd_FromSoftware");
		}
	}
}
