using System;
using UnityEngine;
using IFSCL.Programs;

namespace IFSCL.RealWorld
{
	/// <summary>
	/// The overlay that shows an item the player has just received.
	/// </summary>
	public class RealGainOverlay : MonoBehaviour
	{
		public void Show(ScriptableItem item)
		{
			throw new NotImplementedException("RealGainOverlay.Show");
		}

		public bool IsDisplayed()
		{
			throw new NotImplementedException("RealGainOverlay.IsDisplayed");
		}
	}
}
