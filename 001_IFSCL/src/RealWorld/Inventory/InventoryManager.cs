using System;
using System.Collections.Generic;
using System.Linq;
using IFSCL.Programs;

namespace IFSCL.RealWorld.Inventory
{
	/// <summary>
	/// The player's inventory of real-world items (CDs, floppy disks, keys, notebook).
	/// </summary>
	public static class InventoryManager
	{
		internal static readonly List<InventoryItemInstance> possessed = new List<InventoryItemInstance>();

		/// <summary>
		/// Each call adds one more instance, even of an item already held.
		/// </summary>
		public static void AddItem(Inv item)
		{
			possessed.Add(InventoryItemInstance.CreateNew(item));
		}

		public static void RAZ()
		{
			possessed.Clear();
		}

		public static void ReceiveNotebook()
		{
			InventoryItemInstance.CreateNew(ScriptableItem.GetByName("notebook", false), true);
		}

		public static bool IsItemInstancePossessed(Inv item, SwapID swapID)
		{
			return GetPossessedInstance(item, false, swapID) != null;
		}

		/// <summary>
		/// The first instance of the item held with this swap id; with includeInDevices, the
		/// items in the desks' drives count as held.
		/// </summary>
		public static InventoryItemInstance GetPossessedInstance(Inv item, bool includeInDevices = false, SwapID swapID = SwapID.Missions)
		{
			return GetAll(includeInDevices).FirstOrDefault(i => i.item != null && i.item.nom == item.ToString() && i.swapID == swapID);
		}

		public static InventoryItemInstance GetPossessedInstance(string itemName)
		{
			return possessed.FirstOrDefault(i => i.item != null && i.item.nom == itemName);
		}

		public static ScriptableItem GetCd_FromSoftware(CdContentType software)
		{
			return ScriptableItem.GetByName("cd_" + software.ToString(), true);
		}

		static IEnumerable<InventoryItemInstance> GetAll(bool includeInDevices)
		{
			if (!includeInDevices)
				return possessed;
			return possessed.Concat(Pupitre.liste.SelectMany(p => new[] { p.cdPlayer, p.fdPlayer })
				.Where(l => l != null && l.currentItem != null).Select(l => l.currentItem));
		}
	}
}
