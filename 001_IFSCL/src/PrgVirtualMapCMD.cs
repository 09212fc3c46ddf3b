/*
 * Parses the vmap command family, but only on the FRP OS; other OSes and command words return
 * false so other handlers can try. After the anomaly and min/max checks, the number of arguments
 * decides the path. No argument opens or closes the map. One argument names a target or a related
 * panel. Two or three arguments give coordinates or a territory tower. Most successful paths call
 * StartResearch with a location built by CRDManager.C. The local TargetGenericTowerScan function
 * holds the open check shared by the three scan programs.
 */
using IFSCL.Database;
using IFSCL.VirtualWorld;
using IFSCL.UI;
using IFSCL.RealWorld;
using IFSCL.Programs;

namespace IFSCL
{
	public static class PrgVirtualMapCMD
	{
		public static bool CheckMultiple(CmdContext c)
		{
			var cmdValues = c.cmdValues;
			string cutDebut = c.cutDebut;
			string cutValeur0 = c.cutValeur0;
			string cutValeur1 = c.cutValeur1;
			string cutValeur2 = c.cutValeur2;
			bool cutValeur0_isINT = c.cutValeur0_isINT;
			bool cutValeur1_isINT = c.cutValeur1_isINT;
			bool cutValeur2_isINT = c.cutValeur2_isINT;
			bool cutValeur3_isINT = c.cutValeur3_isINT;
			int cutValeurX0 = c.cutValeurX0;
			int cutValeurX1 = c.cutValeurX1;
			int cutValeurX2 = c.cutValeurX2;
			int cutValeurX3 = c.cutValeurX3;

			if(Pupitre.GetCurrentlyUsedOS() != OSTarget.FRP)
			{
				return false;
			}

			if(cutDebut != "vmap" && cutDebut != "vmpa" && cutDebut != "vamp" && cutDebut != "cartevirtuelle" && cutDebut != "virtualmap")
			{
				return false;
			}

			// While ACTIVE_39 is on, every vmap command, closing included, is consumed by an
			// anomaly.
			if(StoryConstantREF.GetByEnum(StoryConstantType.ACTIVE_39).IsOn())
			{
				PrgAnomaly.ExecuteComposite(AnomalyString.CANNOT_ACCESSTERMINALS, OSTarget.FRP);
				return true;
			}

			var prg = ProgramsF.GetAByOS<PrgVirtualMap>(OSTarget.FRP);
			// Min/max handling gets the first argument first; if it returns true, the command is
			// finished.
			if(prg.OnCmd_MinMax(cutValeur0, cmdValues.Length)) return true;
			
			if(cmdValues.Length == 1)
			{
				if(prg.IsOpen())
				{
					// Closing an open map is refused while ACTIVE_37 is on or close_storyLocked is
					// set; opening is never blocked here.
					if(StoryConstantList.GetREF(StoryConstantType.ACTIVE_37).IsOn() || prg.close_storyLocked)
					{
						prg.PrintWord("fermetureIndispo", MSGcolor.RED);
						return true;
					}
				}

				prg.ExecuteOrClose();
			}else if(cmdValues.Length >= 2)
			{
				//------------------------ VEHICLES?
				if(cmdValues.Length == 2)
				{
					// "legend" and "skid" return only when their conditions hold. Otherwise they
					// break into the next block, pass the Carthage check and end in
					// PrintIncorrect.
					switch(cutValeur0)
					{
						case "legende":
						case "legend":
						{
							if(ProgramsF.GetA_SC<PrgLegend>().installed)
							{
								if(prg.IsOpen(true))
								{
									ProgramsF.GetAByOS<PrgLegend>(OSTarget.FRP).ExecuteOrClose();
								}else
								{
									prg.PrintNotOpened();
								}
								
								return true;
							}
						}
						break;
						case "skid":
						{
							// Skidbladnir must be AVAILABLE or START; IsMater then decides between
							// searching for it and raising an anomaly.
							if(VarG.skidbladnir.GetStatus() == VirtualBuildStatus.AVAILABLE || VarG.skidbladnir.GetStatus() == VirtualBuildStatus.START)
							{
								if(VarG.skidbladnir.IsMater())
								{
									prg.StartResearch(CRDManager.C(Lex.skidbladnir));
								}else
								{
									PrgAnomaly.ExecuteSentence("skidCannotBeLocated", true, OSTarget.FRP);
								}

								return true;
							}
						}
						break;
					}
				}

				//------------------------ CARTHAGE + VEHICLES?
				if(cmdValues.Length == 2)
				{
					// Because && short-circuits, GetByName runs only after IsLyokoGuerrier has
					// matched, and the warrior must also be known from the supercomputer.
					if(Territoire.IsATerritoire(cutValeur0) || OverVehicle.IsOverV(cutValeur0) || (LyokoGuerrier.IsLyokoGuerrier(cutValeur0) && LyokoGuerrier.GetByName(cutValeur0).isKnownFromSC))
					{
						prg.StartResearch(CRDManager.C(cutValeur0));
						return true;
					}
					
					switch(cutValeur0)
					{
						case "tskid":
						{
							if(!VarG.skidbladnir.IsMater())
							{
								MSG.PrintText(VarG.twoPointsIndispo + MSG.GetSentence("cannotFoundTargetX").Replace("[X]", VarG.skidbladnir.GetTranslatedName()), OSTarget.FRP);
								return true;
							}

							// When docked, the search targets the tower whose ID is
							// UnivIDAccessibleTower on the linked guide, not the vehicle itself.
							if(VarG.skidbladnir.IsDockedToTower())
							{
								var tour = Tour.GetByUnivID(VarG.skidbladnir.linkedLGuide.UnivIDAccessibleTower);
								ProgramsF.GetA_SC<PrgSkidControl>().DoLightSyncFeedback();
								prg.StartResearch(CRDManager.C(tour));
							}else
							{
								MSG.PrintText(VarG.twoPointsIndispo + MSG.GetSentence("targetXisntDockedTower").Replace("[X]", VarG.skidbladnir.GetTranslatedName()), OSTarget.FRP);
							}

							return true;
						}
						case "tsuperscan":
						{
							// If the scan program is not installed, the case breaks to the
							// Carthage checks below and ends in PrintIncorrect.
							if(ProgramsF.GetA_SC<PrgSuperscan>().installed)
							{
								ProgramsF.GetA_SC<PrgSuperscan>().DoLightSyncFeedback();
								return TargetGenericTowerScan(ProgramsF.GetA_SC<PrgSuperscan>());
							}
						}
						break;
						case "tmonoscan":
						{
							if(ProgramsF.GetA_SC<PrgMonoscan>().installed)
							{
								ProgramsF.GetA_SC<PrgMonoscan>().DoLightSyncFeedback();
								return TargetGenericTowerScan(ProgramsF.GetA_SC<PrgMonoscan>());
							}
						}
						break;
						case "tultrascan":
						{
							if(ProgramsF.GetA_SC<PrgUltrascan>().installed)
							{
								ProgramsF.GetA_SC<PrgUltrascan>().DoLightSyncFeedback();
								return TargetGenericTowerScan(ProgramsF.GetA_SC<PrgUltrascan>());
							}
						}
						break;
						case "toweraccess":
						case "towersaccess":
						case "accestours":
						case "accestour":
						{
							if(prg.IsOpen(true))
							{
								ProgramsF.GetAByOS<PrgWayTowerInfo>(OSTarget.FRP).ExecuteOrClose();
							}else
							{
								prg.PrintNotOpened();
							}
							return true;
						}
						case "crd":
						{
							// "crd" needs a displayed territory, an open map and locate mode off;
							// failing any of these prints the not-opened message, even when the
							// map is open.
							if(prg.displayedTerritoire != null && prg.IsOpen() && !prg.locateMode)
							{
								prg.graph.DisplayCRD();
							}else
							{
								prg.PrintNotOpened();
							}
							return true;
						}
						case "printcrd":
						case "imprcrd":
						case "crdimpr":
						{
							if(prg.displayedTerritoire != null && prg.IsOpen() && !prg.locateMode)
							{
								prg.graph.PrintCRD();
							}else
							{
								prg.PrintNotOpened();
							}
							return true;
						}
					}

					//Discovery?
					if(!VarG.otherData.carthageDiscovered)
					{
						MSG.PrintIncorrect();
						return true;
					}

					switch(cutValeur0)
					{
						case "heart":
						case "core":
						case "coeur":
						case "skidgarage":
						case "garageskid":
						case "garage":
						case "hangar":
						case "bridge":
						case "pont":
						case "elevator":
						case "elevateur":
						case "arena":
						{
							// Carthage places need the shell connected. Each one starts a search
							// and makes the map camera follow that element's transform.
							if(VarG.scLyoko.IsShellConnected())
							{
								switch(cutValeur0)
								{
									case "arena":
									{
										prg.StartResearch(CRDManager.C("carthage", "arena"));
										VmapCam.instance.rtsCam.Follow(VarG.carthageParam.arena.transform);
									}
									break;
									case "elevator":
									case "elevateur":
									{
										prg.StartResearch(CRDManager.C("carthage", CarthageAscenseur.ascenseurDome.transform.localPosition));
										VmapCam.instance.rtsCam.Follow(CarthageAscenseur.ascenseurDome.GetComponentInChildren<CarthageElement>().gameObject.transform);
									}
									break;
									case "bridge":
									case "pont":
									{
										prg.StartResearch(CRDManager.C("carthage", "domeBridge"));
										VmapCam.instance.rtsCam.Follow(VarG.carthageParam.domeBridge.transform);
									}
									break;
									case "coeur":
									case "heart":
									case "core":
									{
										prg.StartResearch(CRDManager.C(VarG.carthageParam.coreElement));
										VmapCam.instance.rtsCam.Follow(VarG.carthageParam.coreElement.transform);
									}
									break;
									case "garage":
									case "garageskid":
									case "skidgarage":
									case "hangar":
									{
										// The garage is searched only while its status is
										// AVAILABLE; any other status gives an unavailable
										// anomaly.
										if(VarG.garageSkid.GetStatus() == VirtualBuildStatus.AVAILABLE)
										{
											prg.StartResearch(CRDManager.C("carthage", "garageSkid"));
											VmapCam.instance.rtsCam.Follow(VarG.carthageParam.garageSkid.transform);
										}else
										{
											PrgAnomaly.ExecuteComposite(MSG.GetWord("garageSkid"), MSG.GetWord("indispo"), OSTarget.FRP);
										}
									}
									break;
									default:
									{
										MSG.PrintIncorrect();
									}
									break;
								}
							}else PrgAnomaly.ExecuteComposite(MSG.GetAnomaly("shellNotConnected"), "", OSTarget.FRP);

							return true;
						}
						default:
						{
							MSG.PrintIncorrect();
							return true;
						}
					}
				}else if(cmdValues.Length == 3)
				{
					//territory coords
					if(cutValeur0_isINT && cutValeur1_isINT)
					{
						UnityEngine.Debug.Log("is raw coordinates");
						if(prg.displayedTerritoire != null)
						{
							prg.StartResearch(CRDManager.C(prg.displayedTerritoire, new UnityEngine.Vector3(cutValeurX0, 0, cutValeurX1)));
						}else prg.CompAnomalyText(MSG.GetWord("erreurCoord") + " " + MSG.GetWord("valuesError"));
					}else if(Territoire.IsATerritoire(cutValeur0) && cutValeur1_isINT) //tower
					{
						// Tower numbers count from 1: with 5 towers, 1 to 5 are accepted, while 0
						// and 6 print incorrect.
						if(cutValeurX1 > Territoire.GetByName(cutValeur0).towerList.Count || cutValeurX1 <= 0)
						{
							MSG.PrintIncorrect();
						}else
						{
							UnityEngine.Debug.Log("is a tower " + cutValeur1);
							prg.StartResearch(CRDManager.C(cutValeur0, cutValeurX1));
						}
					}else
					{
						MSG.PrintIncorrect();
					}
				}else if(cmdValues.Length == 4)
				{
					// A territory name with two integers uses that named territory, whatever
					// territory is displayed now.
					if(Territoire.IsATerritoire(cutValeur0) && cutValeur1_isINT && cutValeur2_isINT)
					{
						UnityEngine.Debug.Log("is raw coordinates + sector");
						prg.StartResearch(CRDManager.C(Territoire.GetByName(cutValeur0), new UnityEngine.Vector3(cutValeurX1, 0, cutValeurX2)));
					}else MSG.PrintIncorrect();
				}
			}else return false;
			
			// Five or more arguments match no branch above and reach here, so they are consumed
			// with no action.
			return true;

			// Gives the tower-scan shortcuts one shared open check; it always returns true, so the
			// command counts as handled.
			bool TargetGenericTowerScan(Generic_PrgTowerscan scanPrg)
			{
				if(scanPrg.IsOpen())
				{
					scanPrg.LocateScannedTower_OnVmap();
				}else
				{
					scanPrg.PrintNotOpened();
				}
				return true;
			}
		}
	}
}
