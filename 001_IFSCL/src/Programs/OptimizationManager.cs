/*
 * Publishes the last awakened instance with two render textures; GetCurrentQualityLevel just
 * returns Unity's current quality level index.
 */
using UnityEngine;

namespace IFSCL.Programs
{
	public class OptimizationManager : MonoBehaviour
	{
		public static OptimizationManager instance;

		public RenderTexture rTex_navskid;
		public RenderTexture rTex_navskidGrey;

		private void Awake()
		{
			instance = this;
		}

		public static int GetCurrentQualityLevel()
		{
			return QualitySettings.GetQualityLevel();
		}
	}
}
