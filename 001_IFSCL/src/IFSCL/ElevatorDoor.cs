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
			throw new NotImplementedException("ElevatorDoor.TryOpenDoor");
		}
	}
}
