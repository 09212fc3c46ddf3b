using UnityEngine;

namespace IFSCL.RealWorld
{
	public class ColorParameterList : MonoBehaviour
	{
		public static ColorParameterList instance;

		void Awake()
		{
			instance = this;
		}
	}
}
