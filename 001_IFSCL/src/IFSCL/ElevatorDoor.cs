/*
 * Holds the elevator cabin's sliding-door state. Opening works only from CLOSED and reports the
 * cabin's level, or 0 when no Elevator3D instance exists.
 */
using System;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// The sliding door of the elevator cabin.
	/// </summary>
	public class ElevatorDoor : MonoBehaviour
	{
		public OpenCloseStatus currentStatus;

		public void TryOpenDoor(bool instant, bool withSound)
		{
			if (currentStatus != OpenCloseStatus.CLOSED)
			{
				return;
			}
			currentStatus = OpenCloseStatus.OPENED;
			ProgramsBridge.elevatorOnOpenDoorCoulissanteFrom3D?.Invoke(Elevator3D.instance ? Elevator3D.instance.positionIndex : 0);
		}
	}
}
