using UnityEngine;

namespace IFSCL.Programs
{
	public class SMap3D : MonoBehaviour
	{
		public static SMap3D Instance;

		void Awake()
		{
			Instance = this;
		}
	}
}
