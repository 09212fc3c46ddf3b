using UnityEngine;

namespace IFSCL
{
	public class Elevator3D : MonoBehaviour
	{
		public static Elevator3D instance;

		void Awake()
		{
			instance = this;
		}
	}
}
