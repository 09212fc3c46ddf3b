using UnityEngine;

namespace IFSCL.RealWorld
{
	public class RealPlayer : MonoBehaviour
	{
		public static RealPlayer instance;

		void Awake()
		{
			instance = this;
		}
	}
}
