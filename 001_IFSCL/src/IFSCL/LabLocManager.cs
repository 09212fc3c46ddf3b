using UnityEngine;

namespace IFSCL
{
	public class LabLocManager : MonoBehaviour
	{
		public static LabLocManager instance;

		void Awake()
		{
			instance = this;
		}
	}
}
