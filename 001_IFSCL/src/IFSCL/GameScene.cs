using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// The game scene's root manager.
	/// </summary>
	public class GameScene : MonoBehaviour
	{
		public static GameScene Instance;
		public static bool initEnd;
		public static VirtData gVirtData = new VirtData();
		public static GameObject combatScenesContainer;
		public static RenderTexture[] targetTextureBattleCARDSCam;

		public GameObject vmapDbgTarget;

		void Awake()
		{
			Instance = this;
		}
	}
}
