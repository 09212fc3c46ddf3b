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
		ScriptableItem shownItem;

		public void Show(ScriptableItem item)
		{
			shownItem = item;
			gameObject.SetActive(true);
		}

		public bool IsDisplayed()
		{
			return gameObject.activeInHierarchy;
		}
	}
}
