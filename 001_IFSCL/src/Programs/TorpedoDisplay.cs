using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class TorpedoDisplay : MonoBehaviour
	{
		public void OnTorpedoUpdate(int torpedos, bool direct)
		{
			throw new NotImplementedException("TorpedoDisplay.OnTorpedoUpdate");
		}
	}
}
