/*
 * Controls the global map window: it drives the 3D map's RTS camera, records in mapViewType which
 * kind of object the view focuses on, manages monitor tabs and runs a geolocation sync
 * mini-window. Static bridge delegates let other systems reach the SC instance's city map texture,
 * its pylon and meteor monitors, and the laboratory map's selected bus without referring to this
 * class. Opening hides the text container, resets it and later fades it in, switches to the gyro
 * view and enables the camera; closing fades the text out and disables the camera once closing
 * finishes. Selecting or deselecting a map object updates mapViewType and the phone-location
 * portraits. Loading a save rebuilds the monitors, the selected tab and the selected object only
 * while the window is open.
 */
using IFSCL.RealWorld;
using IFSCL.Database;
using UnityEngine;
using IFSCL.UI;
using DG.Tweening;
using Sirenix.Serialization;
using TMPro;
using IFSCL.VirtualWorld;
using IFSCL.Programs.Monitor;
using IFSCL.Save;
namespace IFSCL.Programs
{
    public class PrgGMap : ProgramsF<FGMapPrefab>
    {
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
        private static void RegisterProgramsBridge()
        {
            ProgramsBridge.gmapSetRawCityMapTextureSC = _t => ProgramsF.GetA_SC<PrgGMap>().graph.rawCityMap.texture = _t;

            ProgramsBridge.gmapScContentOverCheckView = () => ProgramsF.GetA_SC<PrgGMap>().graph.GetContentOverCheck();

            ProgramsBridge.gmapLpAutobusSelectedIdentifiant = () =>
            {
                // Reads the bus monitor of the laboratory map; GetSelectedItem(true) is checked
                // for null before GetSelectedItem(false) supplies the identifier.
                MonitorAutobus ma = ProgramsFRP.GetP_FRP_ByOS<PrgGMap>(OSTarget.laboratoiry).linkedProgram.GetGraph().GetComponent<FGMapPrefab>().monitorAutobus;
                if (ma.GetSelectedItem(true) == null) { return null; }
                return ma.GetSelectedItem(false).identifiant;
            };

            // Captured by the meteor delegate below, so the SC map is looked up on the first tick
            // and reused after that.
            PrgGMap cacheGMapSC = null;
            ProgramsBridge.gmapPylonUpdateItem3D = () => ProgramsF.GetA_SC<PrgGMap>().graph.monitorPylon.UpdateItem3D();
            ProgramsBridge.gmapPylonOnDischargeUpdate = () => ProgramsF.GetA_SC<PrgGMap>().graph.monitorPylon.OnDischargeUpdate();
            ProgramsBridge.gmapBipReseauElectriqueIfOpen = () =>
            {
                PrgGMap gm = ProgramsF.GetA_SC<PrgGMap>();
                if (gm.IsOpen()) { gm.PlayOneShot(BanqueSonore.Instance.data.bipReseauElectrique, 1f); }
            };
            ProgramsBridge.gmapMeteorDisplayTick = _meteor =>
            {
                if (cacheGMapSC == null) { cacheGMapSC = ProgramsF.GetA_SC<PrgGMap>(); }

                MonitorMeteor mm = cacheGMapSC.graph.monitorMeteor;
                // Returns false without updating when the top meteor print is disabled, the game
                // is restarting or quitting, the window is closed or the meteor monitor object is
                // inactive in the hierarchy.
                if (StoryConstantList.GetREF(StoryConstantType.gmap_printMeteorTop_disabled).IsOn() ||
                 RAZ.isRestarting ||
                 VarG.isQuittingApplication ||
                 !cacheGMapSC.IsOpen() ||
                 !mm.gameObject.activeInHierarchy)
                { return false; }
                // Only the currently selected meteor animates its countdown, but any other meteor
                // that passes the checks still returns true.
                if (mm.selectedItem == _meteor)
                {
                    mm.UpdateDecompteAnim();
                }

                return true;
            };
        }

        /// <summary>
        /// Current focus of the map view. Gyro is the default, and the value is set back to gyro
        /// when the view is reset or when the viewed type is deselected.
        /// </summary>
        public GlobalMapViewType mapViewType = GlobalMapViewType.gyro;
        public bool locateMode;
        public int toursAvantFermeture = 3;
        public int toursAvantOuverture = 3;
        public int a;
        public bool localisation_en_cours = false;
        /// <summary>
        /// Non-null while a geolocation sync runs, and AskSyncInfoFrom refuses a second sync while
        /// it is set.
        /// </summary>
        MiniWindow syncWindow;

        public override void OnGraphCreated()
        {
            // Tells the base program that this window uses a sync mini-window, which GetSyncWindow
            // returns.
            hasSyncWindow = true;
        }

        protected override MiniWindow GetSyncWindow()
        {
            return syncWindow;
        }

        public override void LockCamControl(bool a)
        {
            // Applies only outside locate mode and only when the map has an RTS camera; locking
            // disables its mouse control and unlocking enables it.
            if (!locateMode && GlobalMap3D.instance.rtsCam)
            {
                GlobalMap3D.instance.rtsCam.GetComponent<RTSCam.RtsCameraMouse>().enabled = !a;
            }
        }

        #region check outerspace

        public override bool CanExecute(bool _withErrorMsg = false)
        {
            if (base.CanExecute(_withErrorMsg))
            {
                // A story constant for the HQ display blocks opening with a territoires anomaly
                // even when the base checks pass.
                if (StoryConstantList.GetREF(StoryConstantType.DisplayHQ).IsOn())
                {
                    CompAnomaly(AnomalyString.territoires);
                    return false;
                }
                return true;
            }
            return false;
        }

        #endregion
        public override void OnOpenCall()
        {
            graph.textContainer.gameObject.SetActive(false);
            // Kills running tweens and sets alpha to zero, so the fade in OnOpenFinished starts
            // from transparent.
            graph.textContainer.DOKill(false);
            graph.textContainer.alpha = 0;

            CenterBackToDistrict();
        }

        public override string GetDynamicTitleName()
        {
            // Before all programs are loaded, only the base name is returned. After that, a
            // selected monitor with a real type adds the translated word for its type name
            // followed by "Monitor"; otherwise the word for "defaut" is added.
            if (ProgramsBridge.allPrgLoaded)
            {
                if (graph.GetSelectedMonitor() != null && graph.GetSelectedMonitor().monitorType != RealMapItemType.none)
                {
                    return GetFenetre_TranslatedName() + VarG.twoPoints + MSG.GetWord(graph.GetSelectedMonitor().monitorType + "Monitor");
                }
                else
                {
                    return GetFenetre_TranslatedName() + VarG.twoPoints + MSG.GetWord("defaut");
                }
            }
            else
            {
                return GetFenetre_TranslatedName();
            }
        }

        public override void OnOpenStarted(bool direct)
        {
            FadeOutRawGyro();
        }

        public override void Raz_FromFenleren()
        {
            graph.RazFromFenleren();
        }

        #region NEW PANEL SYSTEM

        public override void OnOpenFinished(bool direct)
        {
            graph.textContainer.gameObject.SetActive(true);
            graph.textContainer.DOFade(1, 1);
        }

        public override void OnCloseStarted(bool direct = false)
        {
            // The container is deactivated only after the 0.2 second fade completes.
            graph.textContainer.DOFade(0, .2f).OnComplete(() => graph.textContainer.gameObject.SetActive(false));
        }

        public override void OnCloseFinished()
        {
            GlobalMap3D.instance.EnableRtsCamera(false);
        }

        public void CenterBackToDistrict()
        {
            GlobalMap3D.instance.CenterBackToDistrict();
        }

        public static void Msg_TelecomPasAffiche()
        {
            MSG.PrintText_OnCurrent(MSG.GetWord("telecomMonitor") + VarG.twoPoints + MSG.GetWord("procedure") + " " + MSG.GetWord("noinit"), MSGcolor.orange, OSTarget.none, default(ReadmeCat));
        }

        public void Centrer(GameObject obj = null)
        {
            // Does nothing while the game is paused or when no target is given.
            if (VarG.modePause || obj == null) { return; }
            // Leaves the meteor monitor for the default tab before centering.
            if (graph.GetSelectedMonitor() == graph.monitorMeteor) { graph.SelectDefaultTab(); }

            // The view type comes from the object: a PhoneGuide gives storyCharacter and a
            // CityObject gives its own gType, which wins if both are present; with neither, the
            // previous mapViewType is kept.
            if (obj.GetComponent<PhoneGuide>())
            {
                SetMapViewType(GlobalMapViewType.storyCharacter);
            }

            if (obj.GetComponent<CityObject>())
            {
                SetMapViewType(obj.GetComponent<CityObject>().gType);
            }


            GlobalMap3D.instance.EnableRtsCamera(true);

            // Story characters are selected through their PhoneGuide; all other view types go
            // through the map's own selection by type.
            if (mapViewType == GlobalMapViewType.storyCharacter)
            {
                obj.GetComponent<PhoneGuide>().SelectFromCommand();
            }
            else
            {
                GlobalMap3D.instance.SelectFromCommand(mapViewType);
            }
        }

        public void OnObjectSelected(GmapObject _gmapObject, bool _withSound)
        {
            if (_withSound) { ASF_PlayOneShot(BanqueSonore.Instance.data.cityMapZoom, 1f); }
            GlobalMap3D.SetSelectedObject(_gmapObject);
            SetMapViewType(_gmapObject.gType);
            PortraitPhoneLoc.UpdateDisplayedPortaits();
        }

        public void OnObjectDeselected(GlobalMapViewType _cityObjectType)
        {
            // Falls back to gyro only when the deselected type is the one being viewed; outlines
            // are cleared either way.
            if (mapViewType == _cityObjectType)
            {
                SetMapViewType(GlobalMapViewType.gyro);
            }
            GlobalMap3D.instance.UpdateOutlines(false, false, false, false, false);
            PortraitPhoneLoc.UpdateDisplayedPortaits();
        }

        public void SetMapViewType(GlobalMapViewType vType)
        {
            mapViewType = vType;
        }

        /// <summary>
        /// Resets the view to gyro, enables the camera and may show the camera-control tutorial
        /// once; when the window is closed it prints a not-opened message and returns false.
        /// </summary>
        public bool FadeOutRawGyro()
        {
            if (IsOpen())
            {
                SetMapViewType(GlobalMapViewType.gyro);
                GlobalMap3D.instance.EnableRtsCamera(true);
                ReadmeOverlay.TryShowTuto(ReadmeCat.Gmapcontrol, SavedProfileOptions.tutoCamControl_DisplayedOnce);
                return true;
            }
            else
            {
                PrintNotOpened();
                return false;
            }
        }
        #endregion

        public override void AskSyncInfoFrom(SyncInfoOrigin origin)
        {
            // An existing sync window means a sync is already running, which is reported as an
            // anomaly.
            if (GetSyncWindow() != null)
            {
                CompAnomaly(AnomalyString.sync_geolocalModuleAlreadyRunning);
                return;
            }
            // Only the VLPsearchWord origin is handled, and only while the closest television
            // program is open; other origins do nothing.
            if (origin == SyncInfoOrigin.VLPsearchWord)
            {
                if (ProgramsF.GetAByClosestOS<PrgTelevision>().IsOpen())
                {
                    syncWindow = MiniWindow.CreateInWindow(graph.transform,
                       audioSourceFenetre,
                        new Color32(55, 30, 65, 255),
                        new Color32(83, 47, 90, 255),
                        new Color32(235, 110, 155, 255),
                          () =>
                          {
                              // When the sync completes, the graph receives the attackTarget map
                              // item.
                              graph.Sync_InfoComplete(RealMapItem.attackTarget);
                          });
                }
                else
                {
                    CompAnomaly(AnomalyString.sync_geolocalModuleTVintroNotWatched);
                }
            }
        }

        public void SelectUpperTabType(UpperTab _tc, bool audioFeedback = true)
        {
            // A null tab or a tab with an empty title falls back to the default tab.
            if (_tc == null || _tc.tabTXT.text == "")
            {
                Debug.Log("fallback to default tab");
                _tc = graph.upperTabManager.GetDefaultTab();
            }

            // Selecting the current tab again only logs. On a change, tabs without a map item type
            // play frontRevirtSelect and the other tabs play the category sound.
            if (graph.upperTabManager.GetSelected() != _tc) 
            { 
                Debug.Log("<color=orange>---------SET-tab " + _tc.num + "(" + _tc.tabTXT.text + ")---------</color>");
                if (audioFeedback)
                {
                    if (_tc.realMapItemType == RealMapItemType.none) { PlayOneShot(BanqueSonore.Instance.data.frontRevirtSelect); }
                    else { PlayOneShot(BanqueSonore.Instance.data.sonCategoryChoiceLG); }
                }
                graph.SelectTab(_tc);
            } else {  
                Debug.Log("<color=orange>---------ALREADY SET-tab " + _tc.num + "(" + _tc.tabTXT.text + ")---------</color>");
            }
        }

        public override void Load_Param_FromSavegame(ProgramsFData data)
        {
            if (data == null) { return; }

            // Saved monitors and selections are applied only if the window is already open;
            // otherwise the data is skipped with a log message.
            if (IsOpen())
            {
                for (int i = 0; i < data.gmapMonitors.Count; i++)
                {
                    GmapMonitorSubData item = data.gmapMonitors[i];
                    // Entries with type 0 are skipped. An identifier restores a specific item by
                    // name, and an empty identifier adds a monitor by type alone.
                    if (item.itemType != 0)
                    {
                        if (item.itemIdentifiant != "")
                        {
                            graph.AddMonitor(RealMapItem.GetByName((RealMapItemType)item.itemType, item.itemIdentifiant));
                        }
                        else
                        {
                            graph.AddAndDisplayMonitor((RealMapItemType)item.itemType);
                        }
                    }
                }
                // Rebuilds the tab bar layout right after the monitors are added, before the saved
                // tab is selected without sound and the tab cases are updated.
                UnityEngine.UI.LayoutRebuilder.ForceRebuildLayoutImmediate(graph.upperTabManager.GetComponent<RectTransform>());
                SelectUpperTabType(graph.upperTabManager.GetTabById(data.gmapTabSelected), false);
                graph.upperTabManager.UpdateCases();

                if (data.gmapObjectSelectedName != "")
                {
                    // The selected object is found by GameObject name; if it is missing or has no
                    // GmapObject, the selection is skipped.
                    GameObject go = GameObject.Find(data.gmapObjectSelectedName);
                    if (go != null)
                    {
                        GmapObject gmapObject = go.GetComponent<GmapObject>();
                        if (gmapObject != null)
                        {
                            Debug.Log("object found");
                            OnObjectSelected(gmapObject, false);
                        }
                        else
                        {
                            Debug.Log("object not found");
                        }
                    }
                    else
                    {
                        Debug.Log("object not found");
                    }
                }
            }
            else
            {
                Debug.Log("gmap not opened to set gmapTabSelected from load saveData");
            }
        }
    }
}
