using System;
using UnityEngine;

namespace IFSCL.RealWorld
{
	/// <summary>
	/// The holographic map and its lighter in the laboratory.
	/// </summary>
	public class LabHoloManager : MonoBehaviour
	{
		public void ActiverHolomap(bool direct)
		{
			throw new NotImplementedException("LabHoloManager.ActiverHolomap");
		}

		public void DesactiverHolomap(bool direct)
		{
			throw new NotImplementedException("LabHoloManager.DesactiverHolomap");
		}

		public void DesactiverLighter(bool canFadeout)
		{
			throw new NotImplementedException("LabHoloManager.DesactiverLighter");
		}

		public void OnLyokoConnexionCompleted(bool direct)
		{
			throw new NotImplementedException("LabHoloManager.OnLyokoConnexionCompleted");
		}

		public void OnLyokoDeconnexionCompleted(bool direct)
		{
			throw new NotImplementedException("LabHoloManager.OnLyokoDeconnexionCompleted");
		}
	}
}
