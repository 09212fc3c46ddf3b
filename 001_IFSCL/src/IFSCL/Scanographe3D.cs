using System;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// The 3D scanner cabin in the factory: its door, its entrance and inside points, and its
	/// command box.
	/// </summary>
	public class Scanographe3D : MonoBehaviour
	{
		public ScannerCommandBox commandBox;
		public Transform entree;
		public Transform inside;

		public void Open(bool instant, bool withSound = true, ScannerEnergyAction energyAction = ScannerEnergyAction.full)
		{
			throw new NotImplementedException("Scanographe3D.Open");
		}

		public void Close(bool instant)
		{
			throw new NotImplementedException("Scanographe3D.Close");
		}

		public void DoSeparateVirtSound()
		{
			throw new NotImplementedException("Scanographe3D.DoSeparateVirtSound");
		}
	}
}
