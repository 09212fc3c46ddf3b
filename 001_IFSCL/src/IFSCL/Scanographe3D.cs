using System;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// A scanner's cabin in the factory: its doors, open or closed.
	/// </summary>
	public class Scanographe3D : MonoBehaviour
	{
		public ScannerCommandBox commandBox;
		public Transform entree;
		public Transform inside;

		internal bool opened = true;
		internal ScannerEnergyAction lastEnergyAction;
		internal int separateVirtSounds;

		public void Open(bool instant, bool withSound = true, ScannerEnergyAction energyAction = ScannerEnergyAction.full)
		{
			opened = true;
			lastEnergyAction = energyAction;
		}

		public void Close(bool instant)
		{
			opened = false;
		}

		public void DoSeparateVirtSound()
		{
			separateVirtSounds++;
		}
	}
}
