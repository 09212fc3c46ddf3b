/*
 * Publishes the scene's costume extrapolator as the static Instance when it wakes.
 */
using UnityEngine;

namespace IFSCL.Programs
{
	public class CostumeExtrapolator3D : MonoBehaviour
	{
		public static CostumeExtrapolator3D Instance;

		void Awake()
		{
			Instance = this;
		}
	}
}
