/*
 * Stores the last torpedo count passed to OnTorpedoUpdate.
 */
using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class TorpedoDisplay : MonoBehaviour
	{
		internal int torpedos;

		public void OnTorpedoUpdate(int torpedos, bool direct)
		{
			this.torpedos = torpedos;
		}
	}
}
