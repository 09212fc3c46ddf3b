using UnityEngine;

namespace IFSCL.Programs
{
	public class DangerLevelAlgorithm_TMap : MonoBehaviour
	{
		public static DangerLevelAlgorithm_TMap instance;

		void Awake()
		{
			instance = this;
		}
	}
}
