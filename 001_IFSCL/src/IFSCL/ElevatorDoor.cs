using System;
using System.Collections;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// The sliding door of the elevator cabin; the elevator window hears of each move.
	/// </summary>
	public class ElevatorDoor : MonoBehaviour
	{
		const float moveSeconds = 1f;

		public OpenCloseStatus currentStatus;

		public void TryOpenDoor(bool instant, bool withSound)
		{
			if (currentStatus == OpenCloseStatus.opened || currentStatus == OpenCloseStatus.opening) return;
			StopAllCoroutines();
			ProgramsBridge.elevatorOnOpenDoorCoulissanteFrom3D(Elevator3D.instance.positionIndex);
			if (instant || !gameObject.activeInHierarchy) OnOpened();
			else
			{
				currentStatus = OpenCloseStatus.opening;
				StartCoroutine(Move(OnOpened));
			}
		}

		public void TryCloseDoor(bool instant)
		{
			StopAllCoroutines();
			ProgramsBridge.elevatorOnCloseDoorCoulissanteFrom3D(Elevator3D.instance.positionIndex);
			if (instant || !gameObject.activeInHierarchy) OnClosed();
			else
			{
				currentStatus = OpenCloseStatus.closing;
				StartCoroutine(Move(OnClosed));
			}
		}

		IEnumerator Move(Action onEnd)
		{
			yield return new WaitForSeconds(moveSeconds);
			onEnd();
		}

		void OnOpened()
		{
			currentStatus = OpenCloseStatus.opened;
			ProgramsBridge.elevatorOnOpenDoorFrom3D(Elevator3D.instance.positionIndex);
		}

		void OnClosed()
		{
			currentStatus = OpenCloseStatus.closed;
			ProgramsBridge.elevatorOnCloseDoorFrom3D(Elevator3D.instance.positionIndex);
		}
	}
}
