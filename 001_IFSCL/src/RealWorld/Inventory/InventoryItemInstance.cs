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
		public SwapID swapID = SwapID.Missions;

		public static InventoryItemInstance CreateNew(Inv item)
		{
			return CreateNew(ScriptableItem.GetByName(item.ToString(), false), false);
		}

		public static InventoryItemInstance CreateNew(ScriptableItem item, bool addToInventory)
		{
			InventoryItemInstance instance = new InventoryItemInstance { item = item };
			if (addToInventory)
				InventoryManager.possessed.Add(instance);
			return instance;
		}

		/// <summary>
		/// The item's name in the inventory table of the current language, else its own name.
		/// </summary>
		public string GetTranslatedName()
		{
			if (!Translations.Inventory.Instance.rowIDs.Contains(item.nom))
				return item.nom;
			return Translations.Inventory.Instance.GetRow(item.nom).GetStringData(VarG.langage);
		}

		public SoftwareCode GetSoftwareCode(bool _canBeNull = false)
		{
			return SoftwareCode.GetByEnum(item.programCodeType, _canBeNull);
		}

		/// <summary>
		/// A disk whose software waits for its structure.
		/// </summary>
		public bool CanBeStructured()
		{
			SoftwareCode software = GetSoftwareCode(true);
			return software != null && software.codingStatus == CodingStatus.STRUCT;
		}

		/// <summary>
		/// A disk whose software is coded, ready to be sent.
		/// </summary>
		public bool CanBeUploaded()
		{
			SoftwareCode software = GetSoftwareCode(true);
			return software != null && software.codingStatus == CodingStatus.COMPLETED;
		}
	}
}
