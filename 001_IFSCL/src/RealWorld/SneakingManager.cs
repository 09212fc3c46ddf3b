using System;

namespace IFSCL.RealWorld
{
	/// <summary>
	/// Whether the player is sneaking: only in the third-person view, while crouching.
	/// </summary>
	public static class SneakingManager
	{
		public static bool IsSneaking()
		{
			return CameraBrain.instance != null && CameraBrain.instance.realCameraType == RealCameraType.TPS
				&& UnityEngine.Input.GetKey(UnityEngine.KeyCode.LeftControl);
		}
	}
}
