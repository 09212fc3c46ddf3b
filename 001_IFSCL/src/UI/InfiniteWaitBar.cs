/*
 * Tracks whether the wait bar loops: StartTimerAnm sets the flag, while EndAll and Raz both clear
 * it.
 */
using System;
using UnityEngine;

namespace IFSCL.UI
{
	/// <summary>
	/// A looping wait bar.
	/// </summary>
	public class InfiniteWaitBar : MonoBehaviour
	{
		public bool isLooping;

		public void StartTimerAnm()
		{
			isLooping = true;
		}

		public void EndAll(bool direct = false)
		{
			isLooping = false;
		}

		public void Raz()
		{
			isLooping = false;
		}

		public void SetFillColorByCode(Color color)
		{
			// The true argument includes inactive children, so hidden images are recoloured too.
			foreach (UnityEngine.UI.Image img in GetComponentsInChildren<UnityEngine.UI.Image>(true))
			{
				img.color = color;
			}
		}
	}
}
