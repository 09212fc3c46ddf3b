using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class DangerLevelAlgorithm_SMap : MonoBehaviour
	{
		public static DangerLevelAlgorithm_SMap instance;

		public float minimumCap;

		void Awake()
		{
			instance = this;
		}

		public float GetDefconLerp()
		{
			throw new NotImplementedException("DangerLevelAlgorithm_SMap.GetDefconLerp");
		}
	}
}
