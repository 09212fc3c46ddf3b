using System;
using UnityEngine;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// A warrior lost on the frontier between the worlds: the sector they came from and how far
	/// they are erased (0 to 100).
	/// </summary>
	public class FrontiereProfil
	{
		public Territoire sectorOrigin;
		public float progressionEffacement;

		internal LyokoGuerrier lg;

		/// <summary>
		/// What is left of the warrior's data, from 1 (whole) to 0 (erased).
		/// </summary>
		public float GetChargeTotale()
		{
			return lg != null && lg.IsFront() ? Mathf.Clamp01(1f - progressionEffacement / 100f) : 0f;
		}

		public bool IsErasing()
		{
			return lg != null && lg.IsFront() && progressionEffacement > 0f && progressionEffacement < 100f;
		}

		public bool IsReadyToSave()
		{
			return lg != null && lg.IsFront() && sectorOrigin != null && progressionEffacement < 100f;
		}

		public void Raz()
		{
			progressionEffacement = 0f;
		}
	}
}
