using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class DangerLevelAlgorithm_TMap : MonoBehaviour
	{
		public static DangerLevelAlgorithm_TMap instance;

		public float minimumCap;

		void Awake()
		{
			instance = this;
		}

		public float GetDefconLerp()
		{
			throw new NotImplementedException("DangerLevelAlgorithm_TMap.GetDefconLerp");
		}

		public void OnShatterDoor()
		{
			throw new NotImplementedException("DangerLevelAlgorithm_TMap.OnShatterDoor");
		}

		public void OnDestroyRk()
		{
			throw new NotImplementedException("DangerLevelAlgorithm_TMap.OnDestroyRk");
		}
	}
}
