using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// The factory's elevator: its cabin box moving between the floors (0, the cathedral, down to 3,
	/// the supercomputer), its cabin door, its lock and XANA's hold on it. The elevator window
	/// follows it through the bridge.
	/// </summary>
	public class Elevator3D : MonoBehaviour
	{
		const float floorHeight = 10f;
		const float secondsPerFloor = 2f;

		public static Elevator3D instance;

		public ElevatorDoor dc;
		public GameObject elevatorExtBox;
		public int positionIndex;
		public bool isMoving;
		public bool locked;
		public bool underXanaHack;
		public bool underXanaPressure;

		readonly Queue<int> moveCalls = new Queue<int>();
		int targetIndex;

		void Awake()
		{
			instance = this;
		}

		/// <summary>
		/// Puts the cabin at the floor at once, any move dropped.
		/// </summary>
		public void SetDirectAt(int level)
		{
			StopAllCoroutines();
			moveCalls.Clear();
			isMoving = false;
			positionIndex = level;
			targetIndex = level;
			SetBoxHeight(level);
			ProgramsBridge.elevatorOnLevelNumUpdateFrom3D(level);
			ProgramsBridge.elevatorOnEndMoveFrom3D(this);
		}

		/// <summary>
		/// Calls the cabin to the floor: at once when direct, else after the moves already called.
		/// </summary>
		public void StackNewMoveCall(int level, bool direct, bool fromCommand)
		{
			if (direct)
			{
				SetDirectAt(level);
				return;
			}
			moveCalls.Enqueue(level);
			if (!isMoving) StartCoroutine(MoveThroughCalls());
		}

		public void TryOpenDoor()
		{
			if (locked || isMoving || underXanaPressure) return;
			dc.TryOpenDoor(false, true);
		}

		public void TryCloseDoor(bool instantMove)
		{
			if (dc.currentStatus == OpenCloseStatus.closed || dc.currentStatus == OpenCloseStatus.closing) return;
			dc.TryCloseDoor(instantMove);
		}

		public bool IsClosed()
		{
			return dc.currentStatus == OpenCloseStatus.closed;
		}

		public bool IsGoingDown()
		{
			return isMoving && targetIndex > positionIndex;
		}

		/// <summary>
		/// Locks the elevator; false when it already was.
		/// </summary>
		public bool DoLock()
		{
			if (locked) return false;
			locked = true;
			ProgramsBridge.elevatorOnLockDoorFrom3D();
			return true;
		}

		/// <summary>
		/// Unlocks the elevator unless XANA holds it.
		/// </summary>
		public void DoTryUnLock(bool direct)
		{
			if (!locked || underXanaHack) return;
			locked = false;
			ProgramsBridge.elevatorOnUnlockDoorFrom3D();
		}

		IEnumerator MoveThroughCalls()
		{
			while (moveCalls.Count > 0)
			{
				targetIndex = moveCalls.Dequeue();
				if (targetIndex == positionIndex) continue;

				if (!IsClosed())
				{
					TryCloseDoor(false);
					while (!IsClosed()) yield return null;
				}

				isMoving = true;
				ProgramsBridge.elevatorStartMoveFrom3D(this, false);
				float from = positionIndex;
				float duration = Mathf.Abs(targetIndex - positionIndex) * secondsPerFloor;
				for (float t = 0f; t < duration; t += Time.deltaTime)
				{
					SetBoxHeight(Mathf.Lerp(from, targetIndex, t / duration));
					ProgramsBridge.elevatorMoveUpdateFrom3D();
					yield return null;
				}

				positionIndex = targetIndex;
				SetBoxHeight(positionIndex);
				isMoving = false;
				ProgramsBridge.elevatorOnLevelNumUpdateFrom3D(positionIndex);
				ProgramsBridge.elevatorOnEndMoveFrom3D(this);
				TryOpenDoor();
			}
		}

		void SetBoxHeight(float level)
		{
			if (elevatorExtBox == null) return;
			Vector3 pos = elevatorExtBox.transform.localPosition;
			elevatorExtBox.transform.localPosition = new Vector3(pos.x, -level * floorHeight, pos.z);
		}
	}
}
