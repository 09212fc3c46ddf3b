/*
 * Sets up the game state for chapter 00. CallInit prepares the lab, the energy boost and the
 * supercomputer circuit configs. CallStep then applies the state for one numbered story step. Both
 * methods write to the same shared singletons (PupitreSc, SupercCircuitsManager, VarG). The
 * prologueStart and antiXanaMk13 configs that CallInit enables are the ones steps 1 and 3 later
 * spawn.
 */
using IFSCL.Database;
using IFSCL.RealWorld;
using UnityEngine.SceneManagement;
using IFSCL.Programs;
using IFSCL.VirtualWorld;

namespace IFSCL
{
	public  class Ch00_Steps : ChapterManager
	{
		/// <summary>
		/// Enables the two chapter configs and disables the normal one before marking prologueStart
		/// as required. SpawnRequiredConfig comes last, after SetRequiredConfig has chosen what it
		/// spawns. It also decyphers the diary file that step 1 queues.
		/// </summary>
		public static void CallInit()
		{
			LabLocManager.instance.SetupDamagedLook(false);
			PupitreSc.instance.manualShutdownForbidden = true;

			VideoDiaryFile.GetFile("DF_day4500").Decypher();

			VarG.otherData.SetEnergyBoost(4000);
			SupercCircuitsManager.Instance.config_sc_prologueStart.enabled = true;
			SupercCircuitsManager.Instance.config_sc_antiXanaMk13.enabled = true;
			SupercCircuitsManager.Instance.config_sc_normal.enabled = false;
			SupercCircuitsManager.Instance.SetRequiredConfig(SupercCircuitsManager.Instance.config_sc_prologueStart);
			SupercCircuitsManager.SpawnRequiredConfig();
		}

		/// <summary>
		/// Because the method is async void, callers cannot await it, so they never see when step
		/// 7's cd player call completes.
		/// </summary>
		public static async void CallStep(int stepNum, bool asDebug)
		{
			// Steps 2 and 4, like any other unlisted number, match no case and change nothing.
			switch(stepNum)
			{
				// Puts the player in the lab, boots the console with no delay, logs in as YUMI and
				// dresses all seven guides in PEKKA_B.
				case 0:
				{
					RealPlayer.instance.TeleportTo(LocationProperty.Ch00_LAB);
					PupitreSc.instance.Boot(instantly:true);
					
					RealUnitUtilities.SetAverageCostume_ForEveryone(randomOnes:true, unmentionnedOnes:true, specialsOnes:true);
					
					PupitreSc.instance.SetLogin(CharacterBase.YUMI);

					VarG.aelita.realGuide.SetCostume(CostumeType.PEKKA_B);
					VarG.odd.realGuide.SetCostume(CostumeType.PEKKA_B);
					VarG.ulrich.realGuide.SetCostume(CostumeType.PEKKA_B);
					VarG.yumi.realGuide.SetCostume(CostumeType.PEKKA_B);
					VarG.william.realGuide.SetCostume(CostumeType.PEKKA_B);
					VarG.jeremie.realGuide.SetCostume(CostumeType.PEKKA_B);
					VarG.franz.realGuide.SetCostume(CostumeType.PEKKA_B);
					
					ProgramsF.GetAByOS<PrgTelevision>(OSTarget.FRP).futureTV = true; //just fashion
					SupercalculateurLocManager.instance.supercManager.SetMount2010(true);
					SupercalculateurLocManager.instance.SetScAsPartialBlue(true);
					SupercCircuitsManager.Instance.UnlockAllPanels();

					ProgramsF.GetAByOS<PrgUltrascan>(OSTarget.FRP).Install();

					// Only six of the seven costumed characters join the team and lose their
					// guide; franz is left out here and is moved in step 5 instead.
					VarG.aelita.SetInTeam(true);
					VarG.william.SetInTeam(true);
					VarG.ulrich.SetInTeam(true);
					VarG.yumi.SetInTeam(true);
					VarG.odd.SetInTeam(true);
					VarG.jeremie.SetInTeam(true);

					VarG.aelita.realGuide.DisableGuide();
					VarG.william.realGuide.DisableGuide();
					VarG.ulrich.realGuide.DisableGuide();
					VarG.yumi.realGuide.DisableGuide();
					VarG.odd.realGuide.DisableGuide();
					VarG.jeremie.realGuide.DisableGuide();
				}
				break;
				// Unlocks the panels and refreshes the terminal's energy display before respawning
				// the prologue circuit layout.
				case 1://video
				{
					SupercCircuitsManager.Instance.UnlockAllPanels();
					ProgramsF.GetA_SC<PrgTerminal>().UpdateEnergyDisplay();
					SupercCircuitsManager.SpawnCircuitConfig_static(SupercCircuitsManager.Instance.config_sc_prologueStart);

					//QUEUE VIDEO
					var file = VideoDiaryFile.GetFile("DF_day4500");

					// If the diary file cannot be found, the step shows a critical message and
					// returns early, so nothing is queued or played.
					if(file == null)
					{
						MSG.AffCriticalInfo("DF_day4500 couldn't be found");
						return;
					}

					// The file is queued first so that the delayed play/pause call that follows
					// acts on a recorder holding it.
					ProgramsF.GetA_SC<PrgVideoRecorder>().QueueVideo(file);
					ProgramsF.GetA_SC<PrgVideoRecorder>().CallPlayPauseDelayed();
				}
				break;
				case 3:
				{
					// Switches to the Mk13 circuit layout, then activates desert towers at indices
					// 3, 4, 2 and 9 with ABSOLUTE_VIRUS, so towerList must hold at least ten
					// towers.
					SupercCircuitsManager.SpawnCircuitConfig_static(SupercCircuitsManager.Instance.config_sc_antiXanaMk13);
					
					Camps.xana.ActiverTourFinal(VarG.desert.towerList[3], false, TowerAttackType.ABSOLUTE_VIRUS);
					Camps.xana.ActiverTourFinal(VarG.desert.towerList[4], false, TowerAttackType.ABSOLUTE_VIRUS);
					Camps.xana.ActiverTourFinal(VarG.desert.towerList[2], false, TowerAttackType.ABSOLUTE_VIRUS);
					Camps.xana.ActiverTourFinal(VarG.desert.towerList[9], false, TowerAttackType.ABSOLUTE_VIRUS);
				}
				break;
				case 5:
				{
					//elevator normal
					Elevator3D.instance.SetDirectAt(2);

					VarG.scanner0.Debrancher();
					VarG.scanner1.Debrancher();

					VarG.franz.RealTeleport_LocOrBuffer(LocationProperty.Ch00_AJD2);
				}
				break;
				case 6:
				{
					//damaged look
					SupercalculateurLocManager.instance.SetupDamagedLook(true);
				}
				break;
				case 7:
				{
					// Unloads the escape scene and sets flag ACTIVE_34 before the AJD3 room is
					// checked.
					SceneLoadManager.UnloadSceneLink(AdditiveWorld.Ch00_ESCAPE);
					StoryConstantList.GetREF(StoryConstantType.ACTIVE_34).Set(true);

					// AJD3 is loaded additively only when it is not already in the loaded list, so
					// repeating this step does not load it twice.
					if(LocManager.GetInLoadedList(LocationProperty.Ch00_AJD3) == null)
					{
						// The callback runs when loading finishes, so the player's location is set
						// only once the room exists; the lines after this block do not wait for
						// it.
						SceneLoadManager.LoadAddressableScene(LocConfig.Get(LocationProperty.Ch00_AJD3).sceneLink.ToString(), LoadSceneMode.Additive, () =>
						{
							RealPlayer.instance.SetLocationProperties(LocationProperty.Ch00_AJD3);
							RealPlayer.instance.OnInsideRoomReloaded();
						});
					}

					StoryConstantList.GetREF(StoryConstantType.ACTIVE_14).Set(true);
					await PupitreSc.instance.cdPlayer.SetItem(null);
				}
				break;
			}
		}
	}
}
