using UnityEngine;

namespace IFSCL.RealWorld
{
	public class PupitreSc : Pupitre
	{
		public static PupitreSc instance;

		void Awake()
		{
			instance = this;
		}
	}
}
