using System;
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

		void Awake()
		{
			instance = this;
		}

		public void SetDirectAt(int level)
		{
			throw new NotImplementedException("Elevator3D.SetDirectAt");
		}

		public void StackNewMoveCall(int level, bool direct, bool fromCommand)
		{
			throw new NotImplementedException("Elevator3D.StackNewMoveCall");
		}

		public void TryOpenDoor()
		{
			throw new NotImplementedException("Elevator3D.TryOpenDoor");
		}

		public void TryCloseDoor(bool instantMove)
		{
			throw new NotImplementedException("Elevator3D.TryCloseDoor");
		}

		public bool IsClosed()
		{
			throw new NotImplementedException("Elevator3D.IsClosed");
		}

		public bool IsGoingDown()
		{
			throw new NotImplementedException("Elevator3D.IsGoingDown");
		}

		public bool DoLock()
		{
			throw new NotImplementedException("Elevator3D.DoLock");
		}

		public void DoTryUnLock(bool direct)
		{
			throw new NotImplementedException("Elevator3D.DoTryUnLock");
		}
	}
}
