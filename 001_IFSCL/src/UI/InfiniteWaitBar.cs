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
			throw new NotImplementedException("InfiniteWaitBar.StartTimerAnm");
		}

		public void EndAll(bool direct = false)
		{
			throw new NotImplementedException("InfiniteWaitBar.EndAll");
		}

		public void Raz()
		{
			throw new NotImplementedException("InfiniteWaitBar.Raz");
		}

		public void SetFillColorByCode(Color color)
		{
			throw new NotImplementedException("InfiniteWaitBar.SetFillColorByCode");
		}
	}
}
