using UnityEngine;

namespace IFSCL.Programs
{
	public class DangerLevelAlgorithm_SMap : MonoBehaviour
	{
		public static DangerLevelAlgorithm_SMap instance;

		void Awake()
		{
			instance = this;
		}
	}
}
