/*
 * Colors a tower's monoscan dot pair: both take the owning camp's color, and the second turns
 * white on the scanned tower. Tower-in and tower-out events set the scanning flag.
 */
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
		internal Color color0;
		internal Color color1;
		internal string lastTowerOut;
		internal bool scanning;

		static Color DotColor(Tour t)
		{
			Camps _camp = t != null ? Camps.GetByName(t.activation) : null;
			// White stands for no tower, a camp name not found, or a tower under fog of war.
			return _camp != null && !t.fow.IsFowEnabled() ? _camp.towerColorMonoscan : Color.white;
		}


		public void Set_0_Color(Color c)
		{
			color0 = c;
		}

		public void Set_1_Color(Color c)
		{
			color1 = c;
		}

		public void UpdateDot(Tour t, Tour scannedTower)
		{
			Color _c = DotColor(t);
			Set_0_Color(_c);
			Set_1_Color(t == scannedTower ? Color.white : _c);
			// The first dot shows only for an existing, available tower.
			if (dot_0 != null) dot_0.SetActive(t != null && t.IsAvailable());
		}

		public void OnTowerOut(string towerName)
		{
			lastTowerOut = towerName;
			scanning = false;
		}

		public void OnTowerInComplete()
		{
			scanning = true;
		}

		public void OnScanComplete(Tour t)
		{
			scanning = false;
			// Passing t as both tower and scanned tower makes its second dot white.
			UpdateDot(t, t);
		}
	}
}
