using UnityEngine;

namespace IFSCL.RealWorld
{
	public class CameraBrain : MonoBehaviour
	{
		public static CameraBrain instance;

		void Awake()
		{
			instance = this;
		}
	}
}
