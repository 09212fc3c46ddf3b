using UnityEngine;

namespace IFSCL
{
	public class RealWorldStage : MonoBehaviour
	{
		public static RealWorldStage instance;

		void Awake()
		{
			instance = this;
		}
	}
}
