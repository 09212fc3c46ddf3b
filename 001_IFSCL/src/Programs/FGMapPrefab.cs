/*
 * Drives the map program's view: one monitor screen per map item type, the tabs of an upper tab
 * manager, a data-source banner, and a grid and border that fade in and out. SelectTab is the
 * central path. It either hides every monitor, for a tab whose item type is none, or shows the
 * monitor for the tab's type and stores it in selectedMonitor. It then refreshes the banner
 * through CheckDataSource, the program name and the tab cases. Sync_InfoComplete first gives an
 * item to its monitor and tab through AddMonitor, then selects that tab with a forced refresh.
 * PostInit and RazFromFenleren put everything back into a hidden state.
 */
using System;
using DG.Tweening;
using IFSCL.Programs.Monitor;
using TMPro;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class FGMapPrefab : FContentPrefab<PrgGMap>
    {
        public RawImage rawCityMap;

        public string injectWebItemID;

        //Monitors
        public MonitorMeteor monitorMeteor;
        public MonitorAutobus monitorAutobus;
        public MonitorPylon monitorPylon;
        public MonitorFighterAircraft monitorFighterAircraft;
        public MonitorTrain monitorTrain;
        public MonitorGravityCenter monitorGravity;
        public MonitorMilitarySat monitorMilitarySat;
        public MonitorTelecoms monitorTelecom;
        public MonitorScreen monitorWeatherCalculation;
        public MonitorSismicCenter monitorSismicCenter;
        /// <summary>
        /// Unity loads values saved under any of these listed field names into this field, so the
        /// scene reference survives the renames.
        /// </summary>
        [FormerlySerializedAs("slowdownModule"), FormerlySerializedAs("monitorSlowdown"), FormerlySerializedAs("slowdownPopinPopin"), FormerlySerializedAs("slowdownPopin")]
        public MiniWindowSlowdownProperties miniWindowSlowdownProperties;
        /// <summary>
        /// GetMonitorByType returns the first entry whose monitorType matches, so the order of this
        /// array decides between entries of the same type.
        /// </summary>
        public MonitorScreen[] monitorScreensList;
        
        public GameObject monitorContainer1, monitorContainer2;
        /// <summary>
        /// There is one banner per monitor container index. CheckDataSource activates at most one
        /// of them, the one matching selectedMonitor.monitorContainerUse.
        /// </summary>
        public GameObject dataSourceRequired0, dataSourceRequired1, dataSourceRequired2;

        public Animator monitorContainerAnm;
     
        public UpperTabManager upperTabManager;
        public CanvasGroup mapGrid;
        public Image whiteBorder;

        /// <summary>
        /// This is the monitor of the currently selected tab. It is null after PostInit or when a
        /// tab of type none is selected, and CheckDataSource and the locate button read it.
        /// </summary>
        [SerializeField] MonitorScreen selectedMonitor;
       

        /// <summary>
        /// The red colour marks a mandatory data source with no item chosen; the blue colour marks
        /// one with an item.
        /// </summary>
        public Color bgDataSourceRed, bgDataSourceBlue;

        public CanvasGroup textContainer;


        /// <summary>
        /// Starts the text, grid, border and banners hidden at alpha zero, so the first
        /// DisplayMapGrid or DisplayWhiteBorder fade starts from 0.
        /// </summary>
        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);
            textContainer.alpha = 0;
            textContainer.gameObject.SetActive(false);

            mapGrid.alpha = 0;
            whiteBorder.SetTransparency(0);
            mapGrid.gameObject.SetActive(false);
            whiteBorder.gameObject.SetActive(false);

            dataSourceRequired0.SetActive(false);
            dataSourceRequired1.SetActive(false);
            dataSourceRequired2.SetActive(false);
            miniWindowSlowdownProperties.UpdateDisplay(false,true);

            selectedMonitor = null;
        }
        /// <summary>
        /// Shows the banner only when the selected monitor requires a data source. The banner is
        /// red with a localized prompt when no item is selected, and blue with the item's
        /// identifiant otherwise. In every other case all three banners are hidden.
        /// </summary>
        public void CheckDataSource()
        {
          
            if (selectedMonitor != null && selectedMonitor.isDataSourceMandatory == true)
            {
                GameObject containerToEdit;
                switch (selectedMonitor.monitorContainerUse)
                {
                    // Any container value other than 1 or 2 edits banner 0. With a value of 3,
                    // banner 0 gets edited but all three SetActive calls below are false, so
                    // nothing shows.
                    default:
                        containerToEdit = dataSourceRequired0;
                        break;
                    case 1:
                        containerToEdit = dataSourceRequired1;
                        break;
                    case 2:
                        containerToEdit = dataSourceRequired2;
                        break;
                }

                dataSourceRequired0.SetActive(selectedMonitor.monitorContainerUse == 0);
                dataSourceRequired1.SetActive(selectedMonitor.monitorContainerUse == 1);
                dataSourceRequired2.SetActive(selectedMonitor.monitorContainerUse == 2);

                if (selectedMonitor.GetSelectedItem(true) == null)
                {
                    Debug.Log("CheckDataSource : has monitor with no item -> display red");
                    // GetComponentsInChildren includes the container's own Image and returns
                    // images in hierarchy order. Index 1 therefore takes the second Image found,
                    // so the banner needs at least two.
                    containerToEdit.GetComponentsInChildren<Image>()[1].color = bgDataSourceRed;
                    containerToEdit.GetComponentInChildren<TextMeshProUGUI>().text = MSG.GetSentence(Ls.dataSourceRequired);
                }
                else
                {
                    Debug.Log("CheckDataSource : has monitor with item -> display blue");
                    containerToEdit.GetComponentsInChildren<Image>()[1].color = bgDataSourceBlue;
                    // The text is built from the localized word, the VarG separator, then the
                    // selected item's identifiant.
                    containerToEdit.GetComponentInChildren<TextMeshProUGUI>().text = MSG.GetWord(Lw.dataSource) + VarG.twoPoints + selectedMonitor.GetSelectedItem(false).identifiant;
                }
            }
            else
            {
                Debug.Log("CheckDataSource : no selectedMonitor or not mandatory -> hide");
                dataSourceRequired0.SetActive(false);
                dataSourceRequired1.SetActive(false);
                dataSourceRequired2.SetActive(false);
            }
        }

        /// <summary>
        /// In play mode, DOTween fades the grid over one second. On hide, the object is deactivated
        /// only in OnComplete, after the fade ends. Outside play mode, the alpha and the active
        /// state are set immediately.
        /// </summary>
        public void DisplayMapGrid(bool _onOff)
        {
            if (Application.isPlaying == true)
            {
                if (_onOff)
                {
                    mapGrid.gameObject.SetActive(true);
                    // The check skips starting a new one-second fade when the grid is already
                    // fully visible.
                    if (mapGrid.alpha != 1)
                    {
                        mapGrid.DOFade(1, 1);
                    }
                }
                else
                {
                    // When alpha is already 0, nothing happens, so the GameObject keeps whatever
                    // active state it had.
                    if (mapGrid.alpha != 0)
                    {
                        mapGrid.DOFade(0, 1).OnComplete(() => { mapGrid.gameObject.SetActive(false); });
                    }
                }
            }
            else
            {
                if (_onOff)
                {
                    mapGrid.gameObject.SetActive(true);
                    mapGrid.alpha = 1;
                }
                else
                {
                    mapGrid.gameObject.SetActive(false);
                    mapGrid.alpha = 0;
                }
            }

        }
        /// <summary>
        /// Same pattern as DisplayMapGrid, applied to the border Image through GetTransparency and
        /// SetTransparency instead of a CanvasGroup alpha.
        /// </summary>
        public void DisplayWhiteBorder(bool _onOff)
        {
            if (Application.isPlaying == true)
            {
                if (_onOff)
                {
                    whiteBorder.gameObject.SetActive(true);
                    if (whiteBorder.GetTransparency() != 1)
                    {
                        whiteBorder.DOFade(1, 1);
                    }
                }
                else
                {
                    if (whiteBorder.GetTransparency() != 0)
                    {
                        whiteBorder.DOFade(0, 1).OnComplete(() => { whiteBorder.gameObject.SetActive(false); });
                    }
                }
            }
            else
            {
                if (_onOff)
                {
                    whiteBorder.gameObject.SetActive(true);
                    whiteBorder.SetTransparency(1);
                }
                else
                {
                    whiteBorder.gameObject.SetActive(false);
                    whiteBorder.SetTransparency(0);
                }
            }
        }

        /// <summary>
        /// The call is not forced, so if the default tab is already selected, SelectTab returns at
        /// once and the monitors, banner and name are left unchanged.
        /// </summary>
        public override void OnOpenStarted(bool direct)
        {
            upperTabManager.UpdateCases();
            SelectTab(upperTabManager.GetDefaultTab(),false,false);
            
        }

        public void Sync_InfoComplete(RealMapItem _item)
        {
            EvdevoTools.DebugLogList.LogGMap("Sync_InfoComplete");
            if (_item == null || _item.GetItemType() == RealMapItemType.none)
            {
                // A null item or an item typed none raises the mapLocationError anomaly on this
                // program's osTarget, and nothing is added.
                PrgAnomaly.ExecuteComposite(AnomalyString.mapLocationError, osTarget);
                return;
            }
            // The item's monitor is registered before the item's own tab is shown and
            // forced to refresh.
            AddMonitor(_item);


            AddAndDisplayMonitor(_item.GetItemType(), false, true);
            // After the monitor is shown, the auto-close gauge of the PrgTelevision on the closest
            // OS is displayed.
            ProgramsF.GetAByClosestOS<PrgTelevision>().graph.autoCloseGauge.Display();




        }

        /// <summary>
        /// First reuses an open tab of this type, then tries to open a new closable item tab. If
        /// both return null, no tab is selected and nothing else changes.
        /// </summary>
        public void AddAndDisplayMonitor(RealMapItemType _itemType, bool direct = false, bool forceUpdate = false)
        {
            EvdevoTools.DebugLogList.LogGMap("AddAndDisplayMonitor = "+ _itemType + " | direct = "+direct + " | forceUpdate = "+forceUpdate);
            bool tabCreationFailed = false;
            UpperTab tc = upperTabManager.GetTabByItemType(_itemType, true);
            if (tc == null)
            {
                EvdevoTools.DebugLogList.LogGMap("couldn't find tab, opening a new one");
                tc = upperTabManager.TryOpenNewClosableTab(UpperTabType.item, _itemType);
            }

            if (tc == null)
            {
                EvdevoTools.DebugLogList.LogGMap("couldn't open a new tab, cancelling all");
                tabCreationFailed = true;
            }

            if (tabCreationFailed == false)
            {
                SelectTab(tc,direct,forceUpdate);
            }

        }

        /// <summary>
        /// Hands the item to the monitor of its type and asks the tab manager to open a closable
        /// tab for it. The returned tab is ignored, so selecting it is left to
        /// AddAndDisplayMonitor.
        /// </summary>
        public void AddMonitor(RealMapItem _item)
        {
            if (_item == null)
            {
                MSG.AffCriticalInfo("trying to add gmap monitor for a null ITEM");
                return;
            }
            MonitorScreen m = GetMonitorByType(_item.GetItemType());
            m.SetSelectedItem(_item);
            upperTabManager.TryOpenNewClosableTab(UpperTabType.item,_item);
        }

        /// <summary>
        /// Only hides the monitor; its tab stays open and selectedMonitor is not cleared.
        /// </summary>
        public void RemoveAndHideMonitor(RealMapItemType _itemType)
        {
            MonitorScreen m = GetMonitorByType(_itemType);
            m.Display(false);
        }

        /// <summary>
        /// A linear scan of monitorScreensList that returns null when no entry has this type.
        /// </summary>
        public MonitorScreen GetMonitorByType(RealMapItemType _t)
        {
            foreach (MonitorScreen gq in monitorScreensList)
            {
                if (gq.monitorType == _t)
                {
                    return gq;
                }
            }

            return null;
        }


        public void RazFromFenleren()
        {
            // The resets run inside try, so an exception in one monitor skips the remaining resets
            // but is reported. Closing the tabs and hiding the monitors below still run.
            try
            {
                foreach (MonitorScreen c in monitorScreensList)
                {
                    if ( c != null)
                    {
                        c.Raz_FromFenleren();
                    }
                }
            }
            catch (Exception e)
            {
                MSG.AffCriticalInfo("RAZbyFENLEREN_Gmap1: " + e.Message);
            }
            upperTabManager.CloseAllClosableTabs();
            foreach (MonitorScreen c in monitorScreensList)
            {
                if ( c != null)
                {
                    c.Display(false,true);
                }
            }
        }
        /// <summary>
        /// Returns early when the tab is already selected unless forceUpdate is set. Example:
        /// Sync_InfoComplete on the current tab passes forceUpdate true, so following is not ended
        /// because the tab is unchanged, and an already displayed monitor reruns OnShow(direct).
        /// </summary>
        public void SelectTab(UpperTab _tc, bool direct = false, bool forceUpdate = false)
        {

            if (upperTabManager.GetSelected() == _tc && forceUpdate == false)
            {
                return;
            }
            if (upperTabManager.GetSelected() != _tc)
            {
                // Following on the 3D map ends only when the selection really changes, and only if
                // a GlobalMap3D instance exists.
                GlobalMap3D.instance?.EndFollowBasic();
            }
            

            Debug.Log("SELECT TAB For upperTab monitor item Type : " + _tc.realMapItemType + " | forceUpdate = "+forceUpdate);
            upperTabManager.SelectUpperTab(_tc);

            if (_tc.realMapItemType == RealMapItemType.none)
            {
                foreach (MonitorScreen c in monitorScreensList)
                {
                    c.Display(false, direct);
                }

                selectedMonitor = null;
            }
            else
            {
                selectedMonitor = GetMonitorByType(_tc.realMapItemType);
                if (selectedMonitor.IsDisplayed() == false)
                {
                    selectedMonitor.Display(true, direct);
                }
                else
                {
                    if(forceUpdate == true)
                        selectedMonitor.OnShow(direct);
                }
            }

            // The banner refresh must come after selectedMonitor is updated, because
            // CheckDataSource reads it.
            CheckDataSource();
            logicAction.UpdateName();
            upperTabManager.UpdateCases();

        }

        public void SelectDefaultTab()
        {
            // Uses the first tab of the list, not GetDefaultTab as OnOpenStarted does. The call is
            // not forced, so it does nothing if that tab is already selected.
            SelectTab(upperTabManager.tabs[0]);
        }
        public MonitorScreen GetSelectedMonitor()
        {
            return selectedMonitor;
        }
       



        // button
        public void BtnClick_LocateMonitorTarget()
        {
            // Unity's object test is false for a null or destroyed monitor. Locating happens only
            // when the monitor reports an attack item selected, and it is keyed by the monitor's
            // type.
            if (selectedMonitor)
            {
                if (selectedMonitor.HasAttackItemSelected() == true)
                {
                    GlobalMap3D.instance.LocateMonitorTarget(selectedMonitor.monitorType);
                }
            }
        }
    }

}
