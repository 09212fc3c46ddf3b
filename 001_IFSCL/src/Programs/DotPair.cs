using System;
using IFSCL.VirtualWorld;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// The two dots that stand for a tower in the monoscan.
	/// </summary>
	public class DotPair : MonoBehaviour
	{
		public GameObject dot_0;

		public void Set_0_Color(Color c)
		{
			throw new NotImplementedException("DotPair.Set_0_Color");
		}

		public void Set_1_Color(Color c)
		{
			throw new NotImplementedException("DotPair.Set_1_Color");
		}

		public void UpdateDot(Tour t, Tour scannedTower)
		{
			throw new NotImplementedException("DotPair.UpdateDot");
		}

		public void OnTowerOut(string towerName)
		{
			throw new NotImplementedException("DotPair.OnTowerOut");
		}

		public void OnTowerInComplete()
		{
			throw new NotImplementedException("DotPair.OnTowerInComplete");
		}

		public void OnScanComplete(Tour t)
		{
			throw new NotImplementedException("DotPair.OnScanComplete");
		}
	}
}
