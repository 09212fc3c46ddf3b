using UnityEngine;

namespace IFSCL.RealWorld
{
	public class PupitrePc_Generic : Pupitre
	{
		public static PupitrePc_Generic instancePC_J;

		void Awake()
		{
			instancePC_J = this;
		}
	}
}
