using UnityEngine;

namespace IFSCL.Programs
{
	public class RealWorldCanvas : MonoBehaviour
	{
		public static RealWorldCanvas instance;

		void Awake()
		{
			instance = this;
		}
	}
}
