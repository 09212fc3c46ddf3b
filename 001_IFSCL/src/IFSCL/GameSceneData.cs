/*
 * A scene component holding asset references set in the inspector. On Awake it registers itself as
 * instance and copies its sprite arrays into DataLoader's static fields. The static loaders then
 * find assets by name in loadReplacements, while the colour database is built in code. Every
 * static lookup relies on instance, so Awake must have run first.
 */
using System;
using System.Collections.Generic;
using IFSCL.Programs;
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

		public Sprite[] camScanPortraits;
		public Sprite[] cryptoNumbers;
		public Sprite[] phoneLocPortraits;
		public Sprite[] superscanLocalisateur;
		public Sprite[] territoiresLogosGrey;

		/// <summary>
		/// The scene's sprite sheets are the ones the code finds loaded in DataLoader.
		/// </summary>
		void Awake()
		{
			instance = this;
			DataLoader.camScanPortraits_sp = camScanPortraits;
			DataLoader.cryptoNumber_sp = cryptoNumbers;
			// This replaces DataLoader's placeholder array built from the character names, so the
			// scene's sprites take over once Awake runs.
			DataLoader.phoneLocPortraits_sp = phoneLocPortraits;
			DataLoader.superscanLocalisateur_sp = superscanLocalisateur;
			DataLoader.territoiresLogosGrey_sp = territoiresLogosGrey;
		}

		/// <summary>
		/// The prefabs and sprites the code loads by name instead of from Resources.
		/// </summary>
		public List<UnityEngine.Object> loadReplacements = new List<UnityEngine.Object>();

		public static Sprite GetLwBodyMiniature(LyokoGuerrier _lg)
		{
			return ResourcesLoadReplacement("lwBody_" + _lg.character) as Sprite;
		}

		public static Sprite GetLwSkidFaceMiniature(string _character, CostumeType _costume)
		{
			// Joins character and costume with underscores, so a character X with costume combat
			// gives lwSkidFace_X_combat.
			return ResourcesLoadReplacement("lwSkidFace_" + _character + "_" + _costume) as Sprite;
		}

		public static UnityEngine.Object ResourcesLoadReplacement(string _name)
		{
			// Takes the first asset whose name matches exactly and skips null or destroyed
			// entries. A miss logs an error and returns null, so the callers' as Sprite also
			// yields null.
			UnityEngine.Object asset = instance.loadReplacements.Find(o => o != null && o.name == _name);
			if (asset == null) Debug.LogError("no asset " + _name + " to load");
			return asset;
		}

		/// <summary>
		/// The data bases kept as assets, by name.
		/// </summary>
		public static UnityEngine.Object ResourcesLoadReplacement_DB(string _name)
		{
			// RvColorList_DB is the only known name; any other name returns null without logging.
			switch (_name)
			{
				case "RvColorList_DB": return RvColorList_DB();
				default: return null;
			}
		}

		static RvColorList RvColorList_DB()
		{
			// Each call builds a new ScriptableObject, so repeated requests get distinct lists.
			RvColorList list = ScriptableObject.CreateInstance<RvColorList>();
			list.name = "RvColorList_DB";
			// red and purple use Enhanced, inverted and sacre use Neurotic, and the rest use
			// Default.
			foreach ((RvColorType type, Color color, RvAnim anim) in new[]
			{
				(RvColorType.empty, Color.white, RvAnim.Default), (RvColorType.blue, new Color(0f, 0.6f, 1f), RvAnim.Default),
				(RvColorType.green, Color.green, RvAnim.Default), (RvColorType.orange, new Color(1f, 0.5f, 0f), RvAnim.Default),
				(RvColorType.red, Color.red, RvAnim.Enhanced), (RvColorType.purple, new Color(0.6f, 0f, 1f), RvAnim.Enhanced),
				(RvColorType.inverted, Color.black, RvAnim.Neurotic), (RvColorType.sacre, Color.yellow, RvAnim.Neurotic),
			})
			{
				// Each entry uses its colour for both texte and terre, with a black outline and
				// background.
				list.content.Add(new RvColorREF { rvColor = type, animName = anim, texte = color, texteOutline = Color.black, terre = color, fond = Color.black });
			}
			return list;
		}
	}
}
