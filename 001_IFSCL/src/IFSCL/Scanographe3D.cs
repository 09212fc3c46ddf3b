using System;
using System.Collections;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// The 3D scanner cabin in the factory: its door, its entrance and inside points, and its
	/// command box. Opening empties the cabin's scanner with the given energy action.
	/// </summary>
	public class Scanographe3D : MonoBehaviour
	{
		const float doorSeconds = 1f;

		public ScannerCommandBox commandBox;
		public Transform entree;
		public Transform inside;

		OpenCloseStatus doorStatus = OpenCloseStatus.closed;

		public void Open(bool instant, bool withSound = true, ScannerEnergyAction energyAction = ScannerEnergyAction.full)
		{
			if (doorStatus == OpenCloseStatus.opened) return;
			StopAllCoroutines();
			if (commandBox != null && commandBox.scanner != null)
				commandBox.scanner.Vider(energyAction);
			MoveDoor(OpenCloseStatus.opening, OpenCloseStatus.opened, instant);
		}

		public void Close(bool instant)
		{
			if (doorStatus == OpenCloseStatus.closed) return;
			StopAllCoroutines();
			MoveDoor(OpenCloseStatus.closing, OpenCloseStatus.closed, instant);
		}

		public void DoSeparateVirtSound()
		{
			AudioSource source = GetComponent<AudioSource>();
			if (source != null)
				source.PlayOneShot(Singleton<BanqueSonore>.Instance.data.scannerInteriorTransfer);
		}

		void MoveDoor(OpenCloseStatus moving, OpenCloseStatus end, bool instant)
		{
			if (instant || !gameObject.activeInHierarchy)
			{
				OnDoorMoved(end);
				return;
			}
			doorStatus = moving;
			StartCoroutine(WaitDoor(end));
		}

		IEnumerator WaitDoor(OpenCloseStatus end)
		{
			yield return new WaitForSeconds(doorSeconds);
			OnDoorMoved(end);
		}

		void OnDoorMoved(OpenCloseStatus end)
		{
			doorStatus = end;
			ProgramsBridge.transitionOnScanographeChange();
		}
	}
}
