using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class RealGuide : MonoBehaviour
	{
		public RealUnit realUnit;
		public float distancePercentageFromObjective;
		public int isInertInScanner;

		public static void OnElevatorWindowOpens()
		{
			throw new NotImplementedException("RealGuide.OnElevatorWindowOpens");
		}

		public static void OnElevatorWindowCloses()
		{
			throw new NotImplementedException("RealGuide.OnElevatorWindowCloses");
		}

		public CostumeType GetCurrentCostume()
		{
			throw new NotImplementedException("RealGuide.GetCurrentCostume");
		}

		public void GetIn_scanographe(bool _inert)
		{
			throw new NotImplementedException("RealGuide.GetIn_scanographe");
		}

		public void SetCostume(CostumeType _costume)
		{
			throw new NotImplementedException("RealGuide.SetCostume");
		}

		public void DisableGuide()
		{
			throw new NotImplementedException("RealGuide.DisableGuide");
		}
	}
}
