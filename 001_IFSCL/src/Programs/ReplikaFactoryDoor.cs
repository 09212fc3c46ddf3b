using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class ReplikaFactoryDoor : MonoBehaviour
	{
		public GameObject entrancePos;
		public GameObject interiorPos;
		public bool locked;

		public bool IsLocked()
		{
			return locked;
		}

		public void DoUnlock()
		{
			throw new NotImplementedException("ReplikaFactoryDoor.DoUnlock");
		}
	}
}
