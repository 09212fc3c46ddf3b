using System;
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;

namespace IFSCL.RealWorld.Inventory
{
	/// <summary>
	/// A desk's CD or floppy drive: the item it holds and its tray. The drive's program is told of
	/// an item when the tray closes on it, and of its removal when the tray opens.
	/// </summary>
	public class Lecteur : MonoBehaviour
	{
		const float trayDuration = 1f;

		public InventoryItemInstance currentItem;
		public InteractiveElement interactiveElement;
		public GameObject overrideUnusable;
		public bool calledToOpen;

		bool buttonLight;
		Coroutine trayMove;
		TaskCompletionSource<bool> closed;

		public bool HasCurrentItem()
		{
			return currentItem != null;
		}

		/// <summary>
		/// Whether the drive holds a disk of this content, its tray open or closed.
		/// </summary>
		public bool HasCdInOrOut(CdContentType contentType)
		{
			return currentItem != null && currentItem.item != null && currentItem.item.programCodeType == contentType;
		}

		/// <summary>
		/// Puts the item in the drive (null empties it). An item taken out of a closed drive is
		/// reported removed; with autoClose the tray then closes on the new item, and the task ends
		/// once it is closed.
		/// </summary>
		public async Task SetItem(InventoryItemInstance item = null, bool direct = false, bool withSound = true, bool autoClose = true)
		{
			if (currentItem != null && item == null && interactiveElement.openCloseStatus == OpenCloseStatus.closed)
				ProgramsBridge.playerOnRemoveItem(IsCdPlayer(), GetOS(), false);

			currentItem = item;
			UpdateButtonLight();

			if (item == null || !autoClose) return;

			if (direct)
			{
				CallCloseDirect();
				return;
			}
			CallClose();
			if (closed != null) await closed.Task;
		}

		public void CallOpen(bool direct = false)
		{
			calledToOpen = true;
			if (interactiveElement.openCloseStatus == OpenCloseStatus.opened) return;

			StopTrayMove();
			if (currentItem != null && interactiveElement.openCloseStatus == OpenCloseStatus.closed)
				ProgramsBridge.playerOnRemoveItem(IsCdPlayer(), GetOS(), false);

			if (direct || !gameObject.activeInHierarchy)
				OnOpened();
			else
			{
				interactiveElement.openCloseStatus = OpenCloseStatus.opening;
				trayMove = StartCoroutine(MoveTray(OnOpened));
			}
		}

		public void CallClose()
		{
			if (interactiveElement.openCloseStatus == OpenCloseStatus.closing) return;

			StopTrayMove();
			closed = new TaskCompletionSource<bool>();
			if (interactiveElement.openCloseStatus == OpenCloseStatus.closed || !gameObject.activeInHierarchy)
				OnClosed();
			else
			{
				interactiveElement.openCloseStatus = OpenCloseStatus.closing;
				trayMove = StartCoroutine(MoveTray(OnClosed));
			}
		}

		public void CallCloseDirect()
		{
			StopTrayMove();
			OnClosed();
		}

		public void UpdateButtonLight()
		{
			buttonLight = currentItem != null && interactiveElement.openCloseStatus == OpenCloseStatus.closed;
		}

		IEnumerator MoveTray(Action onEnd)
		{
			yield return new WaitForSeconds(trayDuration);
			trayMove = null;
			onEnd();
		}

		void StopTrayMove()
		{
			if (trayMove != null) StopCoroutine(trayMove);
			trayMove = null;
		}

		void OnOpened()
		{
			interactiveElement.openCloseStatus = OpenCloseStatus.opened;
			UpdateButtonLight();
		}

		void OnClosed()
		{
			interactiveElement.openCloseStatus = OpenCloseStatus.closed;
			calledToOpen = false;
			UpdateButtonLight();
			if (currentItem != null)
				ProgramsBridge.playerOnNewItem(IsCdPlayer(), GetOS(), currentItem);
			closed?.TrySetResult(true);
		}

		bool IsCdPlayer()
		{
			return Pupitre.liste.Any(p => p.cdPlayer == this);
		}

		OSTarget GetOS()
		{
			return Pupitre.liste.First(p => p.cdPlayer == this || p.fdPlayer == this).infos.osTarget;
		}
	}
}
