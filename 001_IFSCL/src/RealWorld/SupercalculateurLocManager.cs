using UnityEngine;

namespace IFSCL.RealWorld
{
	public class SupercalculateurLocManager : MonoBehaviour
	{
		public static SupercalculateurLocManager instance;

		void Awake()
		{
			instance = this;
		}
	}
}
