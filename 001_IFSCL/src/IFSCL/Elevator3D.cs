/*
 * Drives the 3D elevator cabin. A move request sets a target level, and one coroutine closes the
 * door, steps one level per second while shifting elevatorExtBox, then reopens the door on
 * arrival. Direct requests jump straight to the level. Each change is reported through optional
 * ProgramsBridge callbacks, and instance holds the last cabin awakened.
 */
using System;
using System.Collections;
using UnityEngine;

namespace IFSCL
{
	public class Elevator3D : MonoBehaviour
	{
		public static Elevator3D instance;

		public ElevatorDoor dc;
		public GameObject elevatorExtBox;
		public int positionIndex;
		public bool isMoving;
		public bool locked;
		public bool underXanaHack;
		public bool underXanaPressure;

		int targetIndex;
		Coroutine moveCC;

		void Awake()
		{
			// Each awakened cabin overwrites instance, so the last one wins.
			instance = this;
			// Without a scene file, the cabin and its door are made here.
			if (dc == null)
			{
				dc = gameObject.AddComponent<ElevatorDoor>();
			}
			if (elevatorExtBox == null)
			{
				elevatorExtBox = new GameObject("elevatorExtBox");
				elevatorExtBox.transform.SetParent(transform, false);
			}
			ProgramsBridge.elevatorSetInstance?.Invoke();
		}

		IEnumerator Move(bool direct)
		{
			if (!IsClosed())
			{
				TryCloseDoor(direct);
				// A fixed one-second pause lets the door close before the cabin moves.
				yield return new WaitForSeconds(1f);
			}
			isMoving = true;
			ProgramsBridge.elevatorStartMoveFrom3D?.Invoke(this, direct);
			// targetIndex is reread on each pass, so a new target set during the move redirects
			// this same coroutine.
			while (positionIndex != targetIndex)
			{
				yield return new WaitForSeconds(1f);
				// Levels grow downward: going from 2 to 4 gives index 3 then 4, and with
				// levelHeight 10 y becomes -30 then -40.
				positionIndex += IsGoingDown() ? 1 : -1;
				elevatorExtBox.transform.localPosition = new Vector3(0f, -positionIndex * levelHeight, 0f);
				ProgramsBridge.elevatorMoveUpdateFrom3D?.Invoke();
				ProgramsBridge.elevatorOnLevelNumUpdateFrom3D?.Invoke(positionIndex);
			}
			isMoving = false;
			// moveCC is cleared before the end callback, so a request made from it starts a fresh
			// coroutine.
			moveCC = null;
			ProgramsBridge.elevatorOnEndMoveFrom3D?.Invoke(this);
			TryOpenDoor();
		}

		const float levelHeight = 10f;

		/// <summary>
		/// Stops any running move and places the cabin at once, leaving the door as it is.
		/// </summary>
		public void SetDirectAt(int level)
		{
			if (moveCC != null)
			{
				StopCoroutine(moveCC);
				moveCC = null;
			}
			isMoving = false;
			positionIndex = level;
			targetIndex = level;
			elevatorExtBox.transform.localPosition = new Vector3(0f, -positionIndex * levelHeight, 0f);
			ProgramsBridge.elevatorMoveUpdateFrom3D?.Invoke();
			ProgramsBridge.elevatorOnLevelNumUpdateFrom3D?.Invoke(positionIndex);
		}

		public void StackNewMoveCall(int level, bool direct, bool fromCommand)
		{
			if (direct)
			{
				SetDirectAt(level);
				return;
			}
			// With a move already running, only the target changes and no second coroutine starts.
			targetIndex = level;
			if (moveCC == null)
			{
				moveCC = StartCoroutine(Move(direct));
			}
		}

		public void TryOpenDoor()
		{
			dc.TryOpenDoor(false, true);
		}

		public void TryCloseDoor(bool instantMove)
		{
			if (dc.currentStatus == OpenCloseStatus.CLOSED)
			{
				return;
			}
			dc.currentStatus = OpenCloseStatus.CLOSED;
			ProgramsBridge.elevatorOnCloseDoorCoulissanteFrom3D?.Invoke(positionIndex);
		}

		public bool IsClosed()
		{
			return dc.currentStatus == OpenCloseStatus.CLOSED;
		}

		public bool IsGoingDown()
		{
			return targetIndex > positionIndex;
		}

		/// <summary>
		/// Returns false when already locked, so the lock callback fires only on a real change.
		/// </summary>
		public bool DoLock()
		{
			if (locked)
			{
				return false;
			}
			locked = true;
			ProgramsBridge.elevatorOnLockDoorFrom3D?.Invoke();
			return true;
		}

		public void DoTryUnLock(bool direct)
		{
			// Unlocking is refused while underXanaHack is set, but locking has no such check.
			if (!locked || underXanaHack)
			{
				return;
			}
			locked = false;
			ProgramsBridge.elevatorOnUnlockDoorFrom3D?.Invoke();
		}
	}
}
