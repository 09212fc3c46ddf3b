using System;
using System.Threading.Tasks;
using UnityEngine;

namespace IFSCL.RealWorld.Inventory
{
	/// <summary>
	/// A desk's CD or floppy drive: the item it holds and its tray.
	/// </summary>
	public class Lecteur : MonoBehaviour
	{
		public InventoryItemInstance currentItem;
		public InteractiveElement interactiveElement;
		public GameObject overrideUnusable;
		public bool calledToOpen;

		public bool HasCurrentItem()
		{
			return currentItem != null;
		}

		public bool HasCdInOrOut(CdContentType contentType)
		{
			throw new NotImplementedException("Lecteur.HasCdInOrOut");
		}

		public Task SetItem(InventoryItemInstance item = null, bool direct = false, bool withSound = true, bool autoClose = true)
		{
			throw new NotImplementedException("Lecteur.SetItem");
		}

		public void CallOpen(bool direct = false)
		{
			throw new NotImplementedException("Lecteur.CallOpen");
		}

		public void CallClose()
		{
			throw new NotImplementedException("Lecteur.CallClose");
		}

		public void CallCloseDirect()
		{
			throw new NotImplementedException("Lecteur.CallCloseDirect");
		}

		public void UpdateButtonLight()
		{
			throw new NotImplementedException("Lecteur.UpdateButtonLight");
		}
	}
}
