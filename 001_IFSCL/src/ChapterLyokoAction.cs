/*
 * Runs scripted virtual-world setups for story chapters, keyed by chapter id and a string key: it
 * spawns XANA monsters, creates or teleports Aelita, activates towers with a chosen attack type
 * and destroys towers. Call(preciseCall) takes the id from ChapterManager.currentChapter;
 * Call(preciseCall, chapterId) logs the request and passes it to one private method per chapter.
 * Each of those methods compares the key against fixed strings, and an unknown key or chapter does
 * nothing. Some branches run later, through a delayed action or an async path search, and check
 * again at that point whether Aelita is still virtualized. CallMonsters is a separate entry point
 * for chapters 1 and 2, and the GuardianTP getters give a sector and a world position.
 */
using System;
using Beebyte.Obfuscator;
using IFSCL.VirtualWorld;
using IFSCL.RealWorld;
using IFSCL.Programs;

namespace IFSCL
{
	/// <summary>
	/// Holds no fields; every member reads global state from VarG, ChapterManager and Camps and
	/// changes the scene.
	/// </summary>
	public static class ChapterLyokoAction
	{
		/// <summary>
		/// Chapter 1 spawns a Blok at a zone-event marker and chapter 2 spawns a Hornet and a Blok
		/// on Aelita; any other chapter does nothing.
		/// </summary>
		public static void CallMonsters()
		{
			int id = ChapterManager.currentChapter.id;
			if (id == 1)
			{
				((UnityEngine.Component)OnZoneEventVirtual.GetByUUID("CH01_MONSTER_DOT").additionalTarget).transform.SetParent(VarG.aelita.GetGuide(true).GetTerritoire().transform);
				// The reparent on the line above must happen first, so that this localPosition is
				// relative to Aelita's sector, which is also the sector passed here.
				LyokoGuide.Create(Lex.BLOK, VirtOrigin.XANA, CRDManager.C(VarG.aelita.GetGuide(true).GetTerritoire(), ((UnityEngine.Component)OnZoneEventVirtual.GetByUUID("CH01_MONSTER_DOT").additionalTarget).transform.localPosition, false), 2, false, false, null, null);
				return;
			}
			if (id != 2)
			{
				return;
			}
			LyokoGuide.Create(Lex.HORNET, VirtOrigin.XANA, CRDManager.C(VarG.aelita, false), 1, false, false, null, null);
			LyokoGuide.Create(Lex.BLOK, VirtOrigin.XANA, CRDManager.C(VarG.aelita, false), 0, false, false, null, null);
		}

		/// <summary>
		/// The default empty key matches none of the chapter keys. In chapter 2 it still spawns the
		/// fallback Hornet, chapter 4 ignores the key, and the other chapters do nothing.
		/// </summary>
		public static void Call(string preciseCall = "")
		{
			ChapterLyokoAction.Call(preciseCall, ChapterManager.currentChapter.id);
		}

		public static void Call(string preciseCall, int chapterId)
		{
			UnityEngine.Debug.Log(string.Concat(new string[]
			{
				"Call ChapterLyokoAction preciseCall=",
				preciseCall,
				" | ChapterID = ",
				chapterId.ToString()
			}));
			// Chapter 1 and any id outside 2 to 7 match no case, so the call only logs.
			switch (chapterId)
			{
			case 2:
				ChapterLyokoAction.Chapter2(preciseCall);
				return;
			case 3:
				ChapterLyokoAction.Chapter3(preciseCall);
				return;
			case 4:
				ChapterLyokoAction.Chapter4();
				return;
			case 5:
				ChapterLyokoAction.Chapter5(preciseCall);
				return;
			case 6:
				ChapterLyokoAction.Chapter6(preciseCall);
				return;
			case 7:
				ChapterLyokoAction.Chapter7(preciseCall);
				return;
			}
		}

		/// <summary>
		/// Any key other than "electricAtk", the empty key included, spawns one Hornet at forest
		/// tower index 2.
		/// </summary>
		private static void Chapter2(string preciseCall)
		{
			if (preciseCall == "electricAtk")
			{
				// The sector is picked at random, so every surface sector needs towers at indices
				// 4 and 8 for the two lookups below.
				Territoire randomTerritoire = Territoire.GetRandomTerritoire(true, TerritoireType.Surface);
				Tour.FowALL_StoryReset();
				VarG.aelita.GetGuide(true).teleportProfile.ToPosDirect(randomTerritoire, randomTerritoire.towerList[4], default(UnityEngine.Vector3), true, true);
				(Camps.xana as Camps).ActiverTourFinal(randomTerritoire.towerList[8], false, TowerAttackType.HYDRO_ANNIHILATION, null);
				return;
			}
			LyokoGuide.Create(Lex.HORNET, VirtOrigin.XANA, CRDManager.C(VarG.forest.towerList[2], false), 0, false, false, null, null);
		}

		/// <summary>
		/// towerD holds the tower for each branch; in "setHealthAndMonsters" the same tower is both
		/// activated and shown in Monoscan.
		/// </summary>
		private static void Chapter3(string preciseCall)
		{
			Tour towerD;
			if (preciseCall == "reposAelitaCH3")
			{
				// Random.Range with int bounds excludes the upper bound, so Aelita goes to ice
				// tower 4 or 5.
				towerD = VarG.ice.towerList[UnityEngine.Random.Range(4, 6)];
				LyokoGuide.CreateOrTp(Lex.AELITA, CRDManager.C(towerD, false));
				return;
			}
			if (preciseCall == "setHealthAndMonsters")
			{
				towerD = VarG.mountain.towerList[1];
				// The destabilize target is handed over through a static field as Ulrich's Lex
				// name, not as an argument, so it is set before the DESTABILIZE_1 activation
				// below.
				TowerAttack.nextHealthDestabilize = Lex.ULRICH.ToString();
				Camps.xana.EnableXana();
				(Camps.xana as Camps).ActiverTourFinal(towerD, false, TowerAttackType.DESTABILIZE_1, null);
				LyokoGuide.Create(Lex.BLOK, VirtOrigin.XANA, CRDManager.C(VarG.aelita.GetGuide(true).GetTerritoire().towerList[0], false), 1, false, false, null, null);
				// Both monsters are placed relative to Aelita's current sector (towers 0 and 9),
				// not the mountain sector of the activated tower.
				LyokoGuide.Create(Lex.HORNET, VirtOrigin.XANA, CRDManager.C(VarG.aelita.GetGuide(true).GetTerritoire().towerList[9], false), 0, false, false, null, null);
				Programs.ProgramsF.GetA_SC<Programs.PrgMonoscan>(false).DisplayTower(towerD, false, Camp.Virtual);
				// If scanner 1 or its scanographe is missing, the exception is caught and
				// reported, and the earlier setup stays in place.
				try
				{
					Scanner.GetScanner(1).scanographe.Open(true, false, ScannerEnergyAction.Clean);
					return;
				}
				catch
				{
					MSG.AffCriticalInfo("couldn't find scanographe 1", null, true);
					return;
				}
			}
		}

		/// <summary>
		/// Ignores the key. It always places Aelita at desert tower 9, with a Blok and a Hornet at
		/// towers 1 and 6 of the same sector.
		/// </summary>
		private static void Chapter4()
		{
			Tour tower = VarG.desert.towerList[9];
			LyokoGuide.CreateOrTp(Lex.AELITA, CRDManager.C(tower, false));
			LyokoGuide.Create(Lex.BLOK, VirtOrigin.XANA, CRDManager.C(tower.GetTerritoire().towerList[1], false), 1, false, false, null, null);
			LyokoGuide.Create(Lex.HORNET, VirtOrigin.XANA, CRDManager.C(tower.GetTerritoire().towerList[6], false), 1, false, false, null, null);
			// The attack is set up only while XANA has no activated tower in VarG.scLyoko, so a
			// repeated call does not start a second scanner attack.
			if (!(Camps.xana as Camps).HasActivatedTower_In(VarG.scLyoko))
			{
				VarG.aelita.GetGuide(true).teleportProfile.ToPosDirect(VarG.desert, tower, default(UnityEngine.Vector3), true, true);
				LyokoGuide.Create(Lex.HORNET, VirtOrigin.XANA, CRDManager.C(tower, false), 1, false, false, null, null);
				(Camps.xana as Camps).ActiverTourFinal(tower.GetTerritoire().towerList[2], false, TowerAttackType.SCANNER, null);
				VarG.odd.LinkToRealMapItem(RealMapItem.attackTarget);
				VarG.ulrich.LinkToRealMapItem(RealMapItem.attackTarget);
			}
		}

		private static void Chapter5(string preciseCall)
		{
			// The story step picks the tower used by several keys: step 3 gives forest tower 9 and
			// step 4 or later gives forest tower 5.
			Tour tower = (ChapterManager.currentStep < 4) ? VarG.forest.towerList[9] : VarG.forest.towerList[5];
			if (preciseCall == "guardianTP")
			{
				LyokoGuide.CreateOrTp(Lex.AELITA, CRDManager.C(tower, false));
				XanaMonsterCreator.CreateSuite(CRDManager.C(VarG.aelita.GetGuide(true), false), Lex.KRABE, 0, LyokoOrder.Persecute, Lex.AELITA, null);
				return;
			}
			if (preciseCall == "accueilUlrich")
			{
				LyokoGuide.Create(Lex.MEGATANK, VirtOrigin.XANA, CRDManager.C(VarG.ulrich.GetGuide(true), false), 2, false, false, null, null);
				return;
			}
			if (preciseCall == "monstersForGuardian")
			{
				// When Aelita is not virtualized nothing spawns. The closest tower is found by
				// path asynchronously, so the callback reads Aelita's sector again when it runs.
				if (VarG.aelita.IsVirt())
				{
					VarG.aelita.GetGuide(true).GetClosestTowerByPathAsync(delegate(Tour closestTower)
					{
						if (closestTower == null)
						{
							MSG.AffCriticalInfo("couldn't find closestTower for monster spawn", null, true);
							return;
						}
						Territoire monsterTerritoire = VarG.aelita.GetGuide(true).GetTerritoire();
						// The tower's world position is converted into the sector's local space
						// with InverseTransformPoint, so the sector and the position passed to C
						// agree.
						CRDManager monsterCRD = CRDManager.C(monsterTerritoire, monsterTerritoire.transform.InverseTransformPoint(closestTower.transform.position), false);
						XanaMonsterCreator.CreateSuite(monsterCRD, Lex.BLOK, 2, LyokoOrder.None, Lex.NONE, null);
						XanaMonsterCreator.CreateSuite(monsterCRD, Lex.KANKRELAT, 2, LyokoOrder.Persecute, Lex.AELITA, null);
					});
				}
				return;
			}
			if (preciseCall == "towerRatsAttack")
			{
				// Aelita goes to mountain tower 8 while the attacked tower is the step-chosen
				// forest tower; the monsters are spread over forest towers 6 and 3.
				TowerAttack.ForceNextAssaultTimeTo(4);
				LyokoGuide.CreateOrTp(Lex.AELITA, CRDManager.C(VarG.mountain.towerList[8], false));
				(Camps.xana as Camps).ActiverTourFinal(tower, false, TowerAttackType.MANAGMENT, null);
				XanaMonsterCreator.CreateSuite(CRDManager.C(VarG.forest.towerList[6], false), Lex.BLOK, 3, LyokoOrder.None, Lex.NONE, null);
				XanaMonsterCreator.CreateSuite(CRDManager.C(VarG.forest.towerList[3], false), Lex.KANKRELAT, 1, LyokoOrder.Persecute, Lex.AELITA, null);
				return;
			}
			if (preciseCall == "defendRatsTower")
			{
				// The marker's localPosition is used unchanged, not converted from world space as
				// in "monstersForGuardian", so its parent space must match the tower's sector.
				LyokoGuide.Create(Lex.BLOK, VirtOrigin.XANA, CRDManager.C(tower.GetTerritoire(), ((UnityEngine.Component)OnZoneEventVirtual.GetByUUID("CH05_MONSTER_RATS").additionalTarget).transform.localPosition, false), 2, false, false, null, null);
				return;
			}
			if (preciseCall == "defendRatsTowerFirst")
			{
				LyokoGuide.Create(Lex.HORNET, VirtOrigin.XANA, CRDManager.C(tower.GetTerritoire(), ((UnityEngine.Component)OnZoneEventVirtual.GetByUUID("CH05_MONSTER_RATSFIRST").additionalTarget).transform.localPosition, false), 1, false, false, null, null);
			}
		}

		private static void Chapter6(string preciseCall)
		{
			if (preciseCall == "firstMonsters")
			{
				// Picks the first virtualized warrior in the order Sissi, Ulrich, Yumi; if none is
				// virtualized, nothing spawns.
				LyokoGuerrier lyokoGuerrier = VarG.sissi.IsVirt() ? VarG.sissi : (VarG.ulrich.IsVirt() ? VarG.ulrich : (VarG.yumi.IsVirt() ? VarG.yumi : null));
				if (lyokoGuerrier != null)
				{
					// Both suites share one position, the target warrior's closest tower within
					// 900, and both persecute that warrior.
					CRDManager crdmanager = CRDManager.C(lyokoGuerrier.GetGuide(true).GetClosestTower(false, 900f), false);
					XanaMonsterCreator.CreateSuite(crdmanager, Lex.MEGATANK, 3, LyokoOrder.Persecute, lyokoGuerrier.Lex, null);
					XanaMonsterCreator.CreateSuite(crdmanager, Lex.HORNET, 1, LyokoOrder.Persecute, lyokoGuerrier.Lex, null);
				}
			}
			else if (preciseCall == "removeTowers")
			{
				// Removes towers by index in four sectors: three each in ice, desert and forest,
				// and four in mountain.
				VarG.ice.towerList.Destroy(new int[]
				{
					2,
					3,
					9
				});
				VarG.desert.towerList.Destroy(new int[]
				{
					2,
					3,
					4
				});
				VarG.forest.towerList.Destroy(new int[]
				{
					3,
					7,
					8
				});
				VarG.mountain.towerList.Destroy(new int[]
				{
					4,
					5,
					6,
					8
				});
				return;
			}
			else
			{
				// Keys other than the three handled here do nothing.
				if (preciseCall != "activateTower")
				{
					return;
				}
				Tour tower = VarG.ice.towerList[5];
				(Camps.xana as Camps).ActiverTourFinal(tower, false, TowerAttackType.DIGITAL_SEA, null);
			}
		}

		/// <summary>
		/// towerN is shared with the delayed lambda in "megatanksToTower", which writes to the same
		/// captured variable.
		/// </summary>
		private static void Chapter7(string preciseCall)
		{
			Tour towerN = null;
			if (preciseCall == "setupAe")
			{
				Programs.ProgramsF.GetA_SC<Programs.PrgCodeEarth>(false).SetFirstLoadCompleted(false);
				towerN = VarG.forest.towerList[9];
				LyokoGuide.CreateOrTp(Lex.AELITA, CRDManager.C(towerN, false));
				// Aelita is created or teleported into forest tower 9, taken out of it, and then
				// moved to the world position of the CH07_AELITASTART marker.
				VarG.aelita.GetGuide(true).towerProfile.GetOutside(true, false);
				VarG.aelita.GetGuide(true).teleportProfile.ToSurfaceDirect(VarG.forest, ((UnityEngine.Component)OnZoneEventVirtual.GetByUUID("CH07_AELITASTART")).transform.position, true);
				return;
			}
			if (preciseCall == "setupAfterCocoon")
			{
				LyokoGuide lyokoGuide5 = LyokoGuide.Create(Lex.HORNET, VirtOrigin.XANA, CRDManager.C(VarG.forest, OnZoneEventVirtual.GetByUUID("CH07_HORNET_START1").GetLocalPosInSector(), false), 2, true, false, null, null);
				lyokoGuide5.SetOrderPersecute(Lex.AELITA);
				// After 30 the second wave spawns only if Aelita is still virtualized. START2 is
				// resolved either way, and START1 is resolved right away, before the delay ends.
				GameSceneTime.instance.StartDelayedAction(30f, delegate()
				{
					if (VarG.aelita.IsVirt())
					{
						LyokoGuide hornet = LyokoGuide.Create(Lex.HORNET, VirtOrigin.XANA, CRDManager.C(VarG.forest, OnZoneEventVirtual.GetByUUID("CH07_HORNET_START2").GetLocalPosInSector(), false), 1, true, false, null, null);
						hornet.SetOrderPersecute(Lex.AELITA);
						LyokoGuide lyokoGuide6 = LyokoGuide.Create(Lex.HORNET_ADANCED, VirtOrigin.XANA, CRDManager.C(VarG.forest, OnZoneEventVirtual.GetByUUID("CH07_HORNET_START2").GetLocalPosInSector(), false), 0, true, false, null, null);
						lyokoGuide6.SetOrderPersecute(Lex.AELITA);
					}
					OnZoneEventVirtual.GetByUUID("CH07_HORNET_START2").Resolve();
				});
				OnZoneEventVirtual.GetByUUID("CH07_HORNET_START1").Resolve();
				return;
			}
			if (preciseCall == "setupWayTowerDefense")
			{
				// Two groups spawn at the forest coordinates built from 1 and 10; each guards a
				// different forest tower (index 0 and index 9), given by its inUniverseID.
				LyokoGuide lyokoGuide = LyokoGuide.Create(Lex.KANKRELAT, VirtOrigin.XANA, CRDManager.C(VarG.forest, 1, false), 1, true, false, null, null);
				LyokoGuide lyokoGuide2 = LyokoGuide.Create(Lex.BLOK, VirtOrigin.XANA, CRDManager.C(VarG.forest, 1, false), 0, true, false, null, null);
				lyokoGuide.orderProfile.SetOrderTowerDefense(VarG.forest.towerList[0].inUniverseID);
				lyokoGuide2.orderProfile.SetOrderTowerDefense(VarG.forest.towerList[0].inUniverseID);
				LyokoGuide lyokoGuide3 = LyokoGuide.Create(Lex.KANKRELAT, VirtOrigin.XANA, CRDManager.C(VarG.forest, 10, false), 1, true, false, null, null);
				LyokoGuide lyokoGuide4 = LyokoGuide.Create(Lex.BLOK, VirtOrigin.XANA, CRDManager.C(VarG.forest, 10, false), 0, true, false, null, null);
				lyokoGuide3.orderProfile.SetOrderTowerDefense(VarG.forest.towerList[9].inUniverseID);
				lyokoGuide4.orderProfile.SetOrderTowerDefense(VarG.forest.towerList[9].inUniverseID);
				return;
			}
			if (!(preciseCall == "megatanksToTower"))
			{
				return;
			}
			// Looks up the tower Aelita can access. A null result is reported and execution goes
			// on.
			Tour tour = Tour.GetByUnivID(VarG.aelita.GetGuide(true).towerProfile.univID_accessible, null, false, null);
			if (tour == null)
			{
				MSG.AffCriticalInfo("towerB is null", null, true);
			}
			// All three attackers spawn at Aelita's closest tower within 1000 and are ordered to
			// attack her accessible tower id.
			towerN = VarG.aelita.GetGuide(true).GetClosestTower(false, tour, 1000f, false);
			LyokoGuide lyokoGuide7 = LyokoGuide.Create(Lex.HORNET_ADANCED, VirtOrigin.XANA, CRDManager.C(towerN, false), 0, true, false, null, null);
			LyokoGuide lyokoGuide8 = LyokoGuide.Create(Lex.HORNET, VirtOrigin.XANA, CRDManager.C(towerN, false), 2, true, false, null, null);
			LyokoGuide lyokoGuide9 = LyokoGuide.Create(Lex.MEGATANK, VirtOrigin.XANA, CRDManager.C(towerN, false), 0, true, false, null, null);
			lyokoGuide7.orderProfile.SetOrderAttackTower(VarG.aelita.GetGuide(true).towerProfile.univID_accessible);
			lyokoGuide8.orderProfile.SetOrderAttackTower(VarG.aelita.GetGuide(true).towerProfile.univID_accessible);
			lyokoGuide9.orderProfile.SetOrderAttackTower(VarG.aelita.GetGuide(true).towerProfile.univID_accessible);
			// After 40, if Aelita is still virtualized, two more attackers spawn at the START2
			// marker. They target the accessible tower id read at that moment, which can differ
			// from the one read above.
			GameSceneTime.instance.StartDelayedAction(40f, delegate()
			{
				if (VarG.aelita.IsVirt())
				{
					towerN = VarG.forest.towerList[9];
					LyokoGuide advancedHornet = LyokoGuide.Create(Lex.HORNET_ADANCED, VirtOrigin.XANA, CRDManager.C(VarG.forest, OnZoneEventVirtual.GetByUUID("CH07_HORNET_START2").GetLocalPosInSector(), false), 0, true, false, null, null);
					LyokoGuide blok = LyokoGuide.Create(Lex.BLOK, VirtOrigin.XANA, CRDManager.C(VarG.forest, OnZoneEventVirtual.GetByUUID("CH07_HORNET_START2").GetLocalPosInSector(), false), 2, true, false, null, null);
					advancedHornet.orderProfile.SetOrderAttackTower(VarG.aelita.GetGuide(true).towerProfile.univID_accessible);
					blok.orderProfile.SetOrderAttackTower(VarG.aelita.GetGuide(true).towerProfile.univID_accessible);
				}
			});
		}

		/// <summary>
		/// A and B both return VarG.ice, so the two guardian teleport positions come out the same.
		/// </summary>
		public static Territoire GetGuardianTP_A()
		{
			return VarG.ice;
		}

		public static UnityEngine.Vector3 GetGuardianTPV3_A()
		{
			// Returns the world position of the sector extremity's transform.
			return ChapterLyokoAction.GetGuardianTP_A().GetExtremity().transform.position;
		}

		public static Territoire GetGuardianTP_B()
		{
			return VarG.ice;
		}

		public static UnityEngine.Vector3 GetGuardianTPV3_B()
		{
			return ChapterLyokoAction.GetGuardianTP_B().GetExtremity().transform.position;
		}
	}
}
