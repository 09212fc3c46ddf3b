using System;
using UnityEngine;

namespace IFSCL.RealWorld
{
	/// <summary>
	/// The supercomputer's mount and iris in the supercomputer room.
	/// </summary>
	public class SupercManager : MonoBehaviour
	{
		public bool irisAutoLockOnClose;

		bool mount2010;

		public void SetMount2010(bool onOff)
		{
			mount2010 = onOff;
		}
	}
}
