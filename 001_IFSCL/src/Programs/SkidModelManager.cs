using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class SkidModelManager : MonoBehaviour
	{
		public bool hasAxisAnimation;

		public static void UpdateAllModels()
		{
			throw new NotImplementedException("SkidModelManager.UpdateAllModels");
		}
	}
}
