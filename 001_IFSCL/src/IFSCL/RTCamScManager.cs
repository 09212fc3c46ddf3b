using UnityEngine;

namespace IFSCL
{
	public class RTCamScManager : MonoBehaviour
	{
		public static RTCamScManager Instance;

		void Awake()
		{
			Instance = this;
		}
	}
}
