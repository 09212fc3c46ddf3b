/*
 * A door whose lock is its own flag, overriding the element's lookup through
 * cached_relatedRoomDoor; DoUnlock clears it.
 */
using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class ReplikaFactoryDoor : ReplikaFactoryElement
	{
		public GameObject entrancePos;
		public GameObject interiorPos;
		public bool locked;

		public override bool IsLocked()
		{
			return locked;
		}

		public void DoUnlock()
		{
			locked = false;
		}
	}
}
