using UnityEngine;

namespace IFSCL
{
	public class ScannerLocManager : MonoBehaviour
	{
		public static ScannerLocManager instance;

		void Awake()
		{
			instance = this;
		}
	}
}
