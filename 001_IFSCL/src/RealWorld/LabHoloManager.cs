/*
 * Tracks, as two flags, whether the lab's holographic map and its lighter are on. A completed
 * connection turns both on; a completed disconnection turns both off.
 */
using System;
using UnityEngine;

namespace IFSCL.RealWorld
{
	/// <summary>
	/// The holographic map and its lighter in the laboratory.
	/// </summary>
	public class LabHoloManager : MonoBehaviour
	{
		bool holomapOn;
		bool lighterOn;

		public void ActiverHolomap(bool direct)
		{
			holomapOn = true;
		}

		public void DesactiverHolomap(bool direct)
		{
			holomapOn = false;
		}

		public void DesactiverLighter(bool canFadeout)
		{
			lighterOn = false;
		}

		public void OnLyokoConnexionCompleted(bool direct)
		{
			lighterOn = true;
			ActiverHolomap(direct);
		}

		public void OnLyokoDeconnexionCompleted(bool direct)
		{
			DesactiverHolomap(direct);
			DesactiverLighter(!direct);
		}
	}
}
