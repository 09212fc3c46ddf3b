using UnityEngine;

namespace IFSCL.Programs
{
	public class CamerasUsine3D : MonoBehaviour
	{
		public static CamerasUsine3D Instance;

		void Awake()
		{
			Instance = this;
		}
	}
}
