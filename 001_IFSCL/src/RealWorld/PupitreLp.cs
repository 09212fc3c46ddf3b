using UnityEngine;

namespace IFSCL.RealWorld
{
	public class PupitreLp : Pupitre
	{
		public static PupitreLp instance;

		void Awake()
		{
			instance = this;
		}
	}
}
