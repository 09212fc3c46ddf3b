using System;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// The game scene's asset references (prefabs, sprites) and the loads that replace
	/// Resources loads.
	/// </summary>
	public class GameSceneData : MonoBehaviour
	{
		public static GameSceneData instance;

		public GameObject PIVOT_CamCombatPrefab;
		public GameObject combatScenePrefab;
		public GameObject battleZonePrefab;
		public GameObject battleZonePrefabSea;
		public GameObject battleZonePrefabTranslated;
		public Programs.CarteGraph cgPrefabLoad;
		public GameObject lightSyncFeedbackPrefab;
		public GameObject virtualShell_UpperBar;
		public Sprite iconGreenPlus;
		public Sprite iconRedAnomaly;
		public Sprite kankrelatBody;
		public Sprite comCardIcon_alert;
		public Sprite comCardIcon_audio;
		public Sprite comCardIcon_overbike;
		public Sprite comCardIcon_overboard;
		public Sprite comCardIcon_overwing;
		public Sprite[] defaultFileSprites;
		public Sprite[] codeBlocksFileSprites;
		public Sprite[] vpackFileSprites;
		public Sprite[] folderDefaultSprites;
		public Sprite[] folderCodeBlocksSprites;
		public Sprite[] folderVPackSprites;
		public Sprite[] tryoIcons;

		void Awake()
		{
			instance = this;
		}

		public static Sprite GetLwBodyMiniature(LyokoGuerrier _lg) => throw new NotImplementedException("GameSceneData.GetLwBodyMiniature");
		public static Sprite GetLwSkidFaceMiniature(string _character, CostumeType _costume) => throw new NotImplementedException("GameSceneData.GetLwSkidFaceMiniature");
		public static UnityEngine.Object ResourcesLoadReplacement(string _name) => throw new NotImplementedException("GameSceneData.ResourcesLoadReplacement");
		public static UnityEngine.Object ResourcesLoadReplacement_DB(string _name) => throw new NotImplementedException("GameSceneData.ResourcesLoadReplacement_DB");
	}
}
