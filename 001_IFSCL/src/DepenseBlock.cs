/*
 * Shows one row of an energy-expense panel, bound to a Depense. Setup fills the name, reference
 * cost and colour scheme. Display decides visibility from whether the related program, item or CD
 * is present. UpdateInfo sums the current draw of every EnergieNeeder using this Depense and
 * refreshes the total, colours, row height and optional detail text. Clicking toggles the detail
 * area, and expanding or collapsing rebuilds the layout of both the panel's blockContent and this
 * row. OverBlockEnergie creates these rows and calls UpdateInfo on them periodically.
 */
using IFSCL.Programs;
using IFSCL.VirtualWorld;
using TMPro;
using UnityEngine;
using UnityEngine.UI;


namespace IFSCL
{
    public class DepenseBlock : MonoBehaviour
    {
        /// <summary>
        /// Container for the detail text. Its active state is what UpdateInfo checks to decide
        /// whether detail text is filled.
        /// </summary>
        public GameObject detailViewport;
        public UnityEngine.UI.Image detailBg;

        public Depense linkedDepense;

        public TextMeshProUGUI detailTXT;
        public TextMeshProUGUI nomTXT;
        public TextMeshProUGUI energyRefTXT;
        public TextMeshProUGUI energyTotalTXT;
        public UnityEngine.UI.Image tab;
        /// <summary>
        /// Tracks whether the detail area is open; Start sets it false and Expand/Collapse keep it
        /// in sync with detailViewport.
        /// </summary>
        public bool isExpanded;
        /// <summary>
        /// Chooses the red palette over the green one for the name, tab and total in UpdateInfo.
        /// </summary>
        public bool isRed;
        /// <summary>
        /// Recomputed by UpdateInfo as total &gt; 0. OnClick refuses to expand when it is false but
        /// still allows collapsing.
        /// </summary>
        public bool canExpand;
        /// <summary>
        /// When set, UpdateInfo hides the row while its total draw is zero.
        /// </summary>
        public bool hideWhenZero;

        public RectTransform mainSizeContainer;

        /// <summary>
        /// The total text starts as "-" until the first UpdateInfo replaces it. The tab rotation 0
        /// marks the collapsed state; ExpandDetails turns it to -90.
        /// </summary>
        public void Setup(Depense _depense, bool asRed = false, bool displayedOnStartup = true, bool _hideWhenZero = false)
        {
            linkedDepense = _depense;
            hideWhenZero = _hideWhenZero;

            nomTXT.text = _depense.GetTranslatedName();
            energyRefTXT.text = "-" + _depense.maintien.ToString();
            energyTotalTXT.text = "-";
            
            if (asRed)
            {
                SetAsRed();
            }
            else
            {
                SetAsGreen();
            }

            tab.rectTransform.localRotation = Quaternion.Euler(0, 0, 0);

            Display(displayedOnStartup);
        }


        /// <summary>
        /// Rows tied to a program, item or CD show only when onOff is true and that dependency is
        /// present. Other types show or hide directly from onOff. If any lookup throws a
        /// SystemException, the error is reported through MSG.AffCriticalInfo with the depense
        /// type, and the row keeps its current active state.
        /// </summary>
        public void Display(bool onOff)
        {
            DepenseType depType = linkedDepense.depenseType;

            try
            {
                switch (depType)
                {
                    case DepenseType.skidControlDeformationTable:
                    case DepenseType.skidControlFatigueTable:
                    case DepenseType.skidControlResistanceTable:
                    case DepenseType.skidControlVisionTable:

                        if (ProgramsF.GetA_SC<PrgSkidControl>(false).installed && onOff)
                            gameObject.SetActive(true);
                        else
                            gameObject.SetActive(false);
                        break;

                    case DepenseType.overvUpgradeRelated:
                        if (ProgramsF.GetA_SC<PrgOvervehicule>(false).installed && onOff)
                            gameObject.SetActive(true);
                        else
                            gameObject.SetActive(false);
                        break;

                    case DepenseType.carthageSimulation:
                    case DepenseType.coolDownCarthage:

                        if (VarG.otherData.carthageDiscovered && onOff)
                            gameObject.SetActive(true);
                        else
                            gameObject.SetActive(false);
                        break;

                    case DepenseType.vbElementRelated:
                        if (ProgramsF.GetA_SC<PrgVirtualBuilder>(false).installed && onOff)
                            gameObject.SetActive(true);
                        else
                            gameObject.SetActive(false);
                        break;

                    case DepenseType.cryptosmasher:

                        if (ProgramsF.GetA_SC<PrgCryptosmasher>(false).installed && onOff)
                            gameObject.SetActive(true);
                        else
                            gameObject.SetActive(false);
                        break;

                    case DepenseType.VirtualCloning:

                        if (ProgramsF.GetA_SC<PrgVirtualCloning>(false).installed && onOff)
                            gameObject.SetActive(true);
                        else
                            gameObject.SetActive(false);
                        break;

                    case DepenseType.scanningConsumption:

                        // Any one of the three scan programs being installed is enough.
                        if (ProgramsF.GetA_SC<PrgMonoscan>(false).installed ||
                            ProgramsF.GetA_SC<PrgSuperscan>(false).installed ||
                            ProgramsF.GetA_SC<PrgHyperscan>(false).installed)

                            gameObject.SetActive(onOff);
                        else
                            gameObject.SetActive(false);
                        break;

                    case DepenseType.firewallSetUp:

                        if (ProgramsF.GetA_SC<PrgFirewall>(false).installed && onOff)
                            gameObject.SetActive(true);
                        else
                            gameObject.SetActive(false);
                        break;

                    case DepenseType.cannon:

                        // The cannon row counts either a possessed cannon item or a cannon CD in
                        // or out of the desk's CD player.
                        if (IFSCL.RealWorld.Inventory.InventoryManager.GetPossessedInstance(Inv.item, false, RealWorld.Inventory.SwapID.cannon) != null ||
                            IFSCL.RealWorld.PupitreSc.instance.cdPlayer.HasCdInOrOut(CdContentType.cannon))
                            gameObject.SetActive(onOff);
                        else
                            gameObject.SetActive(false);
                        break;

                    case DepenseType.replika_jeremification:
                    case DepenseType.screenOriginal_jeremification:

                        if (ProgramsF.GetA_SC<PrgJeremification>(false).installed && onOff)
                            gameObject.SetActive(true);
                        else
                            gameObject.SetActive(false);
                        break;

                    case DepenseType.cd_lyoko:

                        // The CD rows follow the CD type currently selected in the CD player
                        // program, not whether that CD is inserted.
                        if (ProgramsF.GetA_SC<PrgCdPlayer>(false).graph.selectedType == CdContentType.Lyoko && onOff)
                            gameObject.SetActive(true);
                        else
                            gameObject.SetActive(false);
                        break;

                    case DepenseType.cd_lyokolive:

                        if (ProgramsF.GetA_SC<PrgCdPlayer>(false).graph.selectedType == CdContentType.LyokoLIVE && onOff)
                            gameObject.SetActive(true);
                        else
                            gameObject.SetActive(false);
                        break;

                    case DepenseType.cd_capteurs_wifi:

                        if (ProgramsF.GetA_SC<PrgCdPlayer>(false).graph.selectedType == CdContentType.cdWifi && onOff)
                            gameObject.SetActive(true);
                        else
                            gameObject.SetActive(false);
                        break;

                    case DepenseType.cd_editor:

                        if (ProgramsF.GetA_SC<PrgCdPlayer>(false).graph.selectedType == CdContentType.conceptEditor && onOff)
                            gameObject.SetActive(true);
                        else
                            gameObject.SetActive(false);
                        break;

                    default:

                        // Only calls SetActive when the state actually changes.
                        if (gameObject.activeSelf != onOff)
                            gameObject.SetActive(onOff);
                        break;
                }
            }

            catch (System.SystemException e) { MSG.AffCriticalInfo("error displaying DepenseBlock" + e + " | linkedDepense.depenseType: " + linkedDepense.depenseType.ToString(), null, true); }
        }

        /// <summary>
        /// Sets only the detail colours and the isRed flag. The name, tab and total get their red
        /// or green colour in the next UpdateInfo.
        /// </summary>
        public void SetAsRed()
        {
            detailTXT.color = ProgramsF.GetAByOS<PrgEnergyStat>(OSTarget.computerG).graph.lightRed;
            detailBg.color = ProgramsF.GetAByOS<PrgEnergyStat>(OSTarget.computerG).graph.darkRed;

            isRed = true;
        }

        public void SetAsGreen()
        {
            detailTXT.color = ProgramsF.GetAByOS<PrgEnergyStat>(OSTarget.computerG).graph.lightGreen;
            detailBg.color = ProgramsF.GetAByOS<PrgEnergyStat>(OSTarget.computerG).graph.darkGreen;

            isRed = false;
        }

        /// <summary>
        /// An expanded row can always be collapsed, even once its total has dropped to zero.
        /// </summary>
        public void OnClick()
        {
            if (!isExpanded && !canExpand)
            {
                return;
            }


            SwitchExpand();
        }

        /// <summary>
        /// Toggles detail state. UpdateInfo also calls it to force a collapse when the total drops
        /// to zero.
        /// </summary>
        void SwitchExpand()
        {
            if (isExpanded)
            {
                CollapseDetails();
            }
            else
            {
                ExpandDetails();
            }
        }

        /// <summary>
        /// Fills the detail text through UpdateInfo, then forces a layout rebuild of the parent
        /// list and of this row so the new height takes effect in the same frame.
        /// </summary>
        public void ExpandDetails()
        {

            Debug.Log("EXPAND details");

            detailViewport.SetActive(true);
            tab.rectTransform.localRotation = Quaternion.Euler(0, 0, -90);
            isExpanded = true;

            UpdateInfo();

            LayoutRebuilder.ForceRebuildLayoutImmediate(ProgramsF.GetAByOS<PrgEnergyStat>(OSTarget.computerG).graph.overblock.blockContent.GetComponent<RectTransform>());
            LayoutRebuilder.ForceRebuildLayoutImmediate(this.GetComponent<RectTransform>());
        }

        public void CollapseDetails()
        {
            Debug.Log("COLLAPSE details");

            detailViewport.SetActive(false);
            tab.rectTransform.localRotation = Quaternion.Euler(0, 0, 0);
            isExpanded = false;

            LayoutRebuilder.ForceRebuildLayoutImmediate(ProgramsF.GetAByOS<PrgEnergyStat>(OSTarget.computerG).graph.overblock.blockContent.GetComponent<RectTransform>());
            LayoutRebuilder.ForceRebuildLayoutImmediate(this.GetComponent<RectTransform>());
        }

        /// <summary>
        /// -1 means UpdateInfo has not run yet, so the first run does not trigger the panel
        /// rebuild.
        /// </summary>
        public int previousTotal = -1;

        /// <summary>
        /// For example, two needers on this Depense drawing 3 and 5 under Camp.gris give a total of
        /// 8. That shows as "-8" in the row, with their two add strings as two lines of detail.
        /// </summary>
        public void UpdateInfo()
        {
            int totalMaintien = 0;
            string additionalInfo = "";
            string prevAdd = detailTXT.text;

            foreach (EnergieNeeder dep in EnergieNeeder.liste)
            {
                if (dep.typeDepense == linkedDepense)
                {

                    // Only needers with a positive gris rate count toward the total and the detail
                    // lines.
                    if (dep.GetTauxByName(Camp.gris) > 0)
                    {
                        totalMaintien += dep.GetCamp_energie(Camp.gris);

                        // The first string goes in without a leading newline; continue skips the
                        // separator append below.
                        if (additionalInfo == "")
                        {
                            additionalInfo += dep.typeDepenseAddString;
                            continue;
                        }

                        additionalInfo += "\n" + dep.typeDepenseAddString;
                    }
                }

            }

            // Visibility is re-evaluated on every refresh. Display(true) still hides rows whose
            // dependency is missing.
            if (hideWhenZero)
                Display(totalMaintien > 0);
            else
                Display(true);

            // A collapsed row keeps empty detail text. The comparison below then sees a change
            // when it next opens.
            if (detailViewport.activeSelf)
            {
                detailTXT.text = additionalInfo;
            }
            else
            {
                detailTXT.text = "";
            }

            // Rebuilding only when the visible text changed avoids a layout pass every refresh
            // cycle.
            if (detailViewport.activeSelf && prevAdd != additionalInfo)
            {
                LayoutRebuilder.ForceRebuildLayoutImmediate(ProgramsF.GetAByOS<PrgEnergyStat>(OSTarget.computerG).graph.overblock.blockContent.GetComponent<RectTransform>());
                LayoutRebuilder.ForceRebuildLayoutImmediate(this.GetComponent<RectTransform>());
            }

            // A zero total collapses the row, blanks the total and colours the row blue regardless
            // of isRed.
            if (totalMaintien <= 0)
            {
                if (isExpanded)
                {
                    SwitchExpand();
                }

                energyTotalTXT.text = "";

                nomTXT.color = ProgramsF.GetAByOS<PrgEnergyStat>(OSTarget.computerG).graph.blue;
                tab.color = ProgramsF.GetAByOS<PrgEnergyStat>(OSTarget.computerG).graph.blue;
                energyTotalTXT.color = ProgramsF.GetAByOS<PrgEnergyStat>(OSTarget.computerG).graph.blue;
            }
            else
            {
                if (isRed)
                {
                    nomTXT.color = ProgramsF.GetAByOS<PrgEnergyStat>(OSTarget.computerG).graph.red;
                    tab.color = ProgramsF.GetAByOS<PrgEnergyStat>(OSTarget.computerG).graph.red;
                    energyTotalTXT.color = ProgramsF.GetAByOS<PrgEnergyStat>(OSTarget.computerG).graph.red;
                }
                else
                {
                    nomTXT.color = ProgramsF.GetAByOS<PrgEnergyStat>(OSTarget.computerG).graph.green;
                    tab.color = ProgramsF.GetAByOS<PrgEnergyStat>(OSTarget.computerG).graph.green;
                    energyTotalTXT.color = ProgramsF.GetAByOS<PrgEnergyStat>(OSTarget.computerG).graph.green;
                }

                energyTotalTXT.text = "-" + totalMaintien.ToString();
            }

            canExpand = totalMaintien > 0;
            energyTotalTXT.gameObject.SetActive(canExpand);

            // The row is 20 units tall without a total and 30 with one; only the height changes,
            // the width is kept.
            if (!canExpand)
            {
                mainSizeContainer.sizeDelta = new Vector2(mainSizeContainer.sizeDelta.x, 20f);
            }
            else
            {
                mainSizeContainer.sizeDelta = new Vector2(mainSizeContainer.sizeDelta.x, 30f);
            }

            // A change in total after the first run asks the panel to rebuild its layout.
            if (totalMaintien != previousTotal && previousTotal != -1)
            {
                ProgramsF.GetAByOS<PrgEnergyStat>(OSTarget.computerG).graph.Anm_ForceRebuild();
            }

            previousTotal = totalMaintien;

        }

        /// <summary>
        /// Rows always start collapsed, whatever state the prefab was saved in.
        /// </summary>
        void Start()
        {
            detailViewport.SetActive(false);
            isExpanded = false;
        }
    }
}
