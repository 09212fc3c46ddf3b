using UnityEngine;

namespace IFSCL.Programs
{
	public class ElevatorMap3D : MonoBehaviour
	{
		public static ElevatorMap3D instance;

		void Awake()
		{
			instance = this;
		}
	}
}
