/*
 * Drives one button on a command card menu. Init binds the button to its owning card (acc), its
 * menu type, label and action. SetName and SetNameEnd then refresh the label, the cross, the QTE
 * gauge and the loading gauge, and SetGrey with UpdateTxtColor sets the text colour from the cross
 * and grey state. The pointer handlers show or clear descriptions, cost previews and world
 * previews according to buttonAction, and Btn forwards a click to acc.OnBtnAction. Every pointer
 * and click handler reads acc, so Init must have run before the button is hovered or clicked.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using IFSCL.Database;
using IFSCL.VirtualWorld;
using System.Collections.Generic;
using IFSCL.RealWorld.Inventory;
using IFSCL.RealWorld;

namespace IFSCL
{
    public class BtnCom : MonoBehaviour
    {
        /// <summary>
        /// Owning command card, set by Init; descriptions, previews and click actions all go
        /// through it.
        /// </summary>
        [HideInInspector]
        public Programs.PrgComCard acc;
        /// <summary>
        /// Menu this button belongs to; passed back to acc on click and on cross click.
        /// </summary>
        [HideInInspector]
        public TypeMenu typeParentMenu;
        /// <summary>
        /// Selects the branch taken in OnPointerEnter, OnPointerExit and Btn. Init overwrites it
        /// only when a non-none action is given, so a value set on the prefab survives a default
        /// Init.
        /// </summary>
        public TypeButtonAction buttonAction;
        public GameObject cross;
        public GameObject auto;

        public GameObject btn;

        /// <summary>
        /// Position of the button in its menu, passed to acc.OnBtnAction. For hunt_monsterChoice it
        /// also indexes the guide list or listeEmplacements, so it must be within the range of that
        /// list.
        /// </summary>
        public int index;
        public TextMeshProUGUI txt;

        public bool isSecondary;
        /// <summary>
        /// When true, Btn ignores clicks, the text turns grey, and some hover branches show an
        /// explanation instead of hiding the description.
        /// </summary>
        public bool greyed;
        /// <summary>
        /// Maintained by SetNameEnd: true while the loading gauge exists and its fill is not
        /// exactly 1.
        /// </summary>
        public bool greyedCharge;

        public UI.JaugeQTE jaugeQTE;
        public Image jaugeChargement;


        /// <summary>
        /// Resets the overlays before labelling. The cross is hidden here only when withCross is
        /// set; the auto marker and both gauges are always hidden. SetName is then called with
        /// amount 0, so the loading gauge stays hidden.
        /// </summary>
        public void Init(Programs.PrgComCard a, TypeMenu typeM = TypeMenu.principal, string nom = "", bool withCross = false, bool withAuto = false, TypeButtonAction _buttonAction = TypeButtonAction.none)
        {
            acc = a;
            typeParentMenu = typeM;

            if (withCross && cross != null)
                cross.SetActive(false);

            if (auto != null)
                auto.SetActive(false);

            if (jaugeQTE != null)
                jaugeQTE.gameObject.SetActive(false);

            if (jaugeChargement != null)
                jaugeChargement.gameObject.SetActive(false);

            SetName(nom, false);

            // SetNameEnd returns before activating when txt is null, so this makes sure the button
            // still shows in that case.
            if (!gameObject.activeSelf)
            {
                gameObject.SetActive(true);
            }

            if (_buttonAction != TypeButtonAction.none)
            {
                buttonAction = _buttonAction;
            }

        }

        /// <summary>
        /// Shows the loading gauge full and tints it; the red, green and white variants do the same
        /// with their own colour.
        /// </summary>
        public void SetColorGauge_Cyan()
        {
            if (jaugeChargement == null)
                return;

            jaugeChargement.gameObject.SetActive(true);
            jaugeChargement.fillAmount = 1;

            jaugeChargement.color = Color.cyan;
        }

        public void SetColorGauge_Red()
        {
            if (jaugeChargement == null)
                return;

            jaugeChargement.gameObject.SetActive(true);
            jaugeChargement.fillAmount = 1;

            jaugeChargement.color = ColorParameterList.instance.accTextRed;
        }

        public void SetColorGauge_Green()
        {
            if (jaugeChargement == null)
                return;

            jaugeChargement.gameObject.SetActive(true);
            jaugeChargement.fillAmount = 1;

            jaugeChargement.color = ColorParameterList.instance.accTextGreen;
        }

        /// <summary>
        /// Hides the gauge and empties it, so a later non-zero amount starts from a blank fill.
        /// </summary>
        public void SetColorGauge_Null()
        {
            if (jaugeChargement == null)
                return;

            jaugeChargement.gameObject.SetActive(false);
            jaugeChargement.fillAmount = 0;
        }

        /// <summary>
        /// With fowEnabled the gauge is hidden whatever the camp. Otherwise CARTHAGE gives green,
        /// BELPHEGOR red, none white, and any other camp cyan.
        /// </summary>
        public void SetColorGauge_ByActivation(Camp _camp, bool fowEnabled)
        {
            if (fowEnabled)
            {
                SetColorGauge_Null();

                return;
            }


            switch (_camp)
            {
                case Camp.CARTHAGE:
                    SetColorGauge_Green();
                    break;

                case Camp.BELPHEGOR:
                    SetColorGauge_Red();
                    break;

                case Camp.none:
                    SetColorGauge_White();
                    break;

                default:
                    SetColorGauge_Cyan();
                    break;
            }

        }

        public void SetActionType(TypeButtonAction _tt)
        {
            buttonAction = _tt;
        }

        public void SetColorGauge_White()
        {
            if (jaugeChargement == null)
                return;

            jaugeChargement.gameObject.SetActive(true);
            jaugeChargement.fillAmount = 1;

            jaugeChargement.color = Color.white;
        }



        /// <summary>
        /// Precedence is: a visible cross gives white, then greyed gives grey, then the normal text
        /// colour. The CL colour is used when the label equals the localized "codeLyoko" word; the
        /// comparison ignores case because SetNameEnd rewrites the label through UppercaseFirst.
        /// </summary>
        public void UpdateTxtColor()
        {
            if (txt == null)
                return;

            if (cross != null && cross.activeSelf)
            {
                txt.color = Color.white;
            }
            else if (greyed)
            {
                txt.color = Color.grey;
            }
            else if (cross == null || (cross != null && !cross.activeSelf))
            {
                if (string.Equals(txt.text, MSG.GetWord("codeLyoko"), System.StringComparison.CurrentCultureIgnoreCase) == true)
                {
                    txt.color = ColorParameterList.instance.accTextColorCL;
                }
                else
                {
                    txt.color = ColorParameterList.instance.accTextColor;
                }
            }

        }

        /// <summary>
        /// Always passes jaugeQTE_ON as false, so any rename hides the QTE gauge. gaugeAmount is a
        /// percentage: 50 gives a fill of 0.5, and 0 or less hides the gauge.
        /// </summary>
        public void SetName(string n, bool crossON, bool DOgrey = false, float gaugeAmount = 0)
        {
            SetNameEnd(n, crossON, DOgrey, false, gaugeAmount);
        }

        /// <summary>
        /// Applies label, grey state, cross, QTE gauge and loading gauge in one pass. It does
        /// nothing at all when txt is null.
        /// </summary>
        void SetNameEnd(string _TXT, bool crossON = false, bool DOgrey = false, bool jaugeQTE_ON = false, float jaugeChargementV = -99)
        {
            if (txt == null)
                return;

            gameObject.SetActive(true);

            txt.text = _TXT.UppercaseFirst();

            // SetGrey recolours using the old cross state, so UpdateTxtColor runs again below once
            // the cross has been switched.
            SetGrey(DOgrey);

            if (cross != null)
                cross.SetActive(crossON);

            UpdateTxtColor();

            if (jaugeQTE != null)
            {
                if (jaugeQTE_ON)
                {
                    if (!jaugeQTE.gameObject.activeSelf)
                        jaugeQTE.gameObject.SetActive(true);
                }
                else
                {
                    if (jaugeQTE.gameObject.activeSelf)
                        jaugeQTE.gameObject.SetActive(false);
                }

            }

            if (jaugeChargement != null)
            {
                // -99 means no loading value was given: the gauge is hidden and greyedCharge is
                // left as it was.
                if (jaugeChargementV == -99)
                {
                    jaugeChargement.gameObject.SetActive(false);
                }
                else
                {
                    if (jaugeChargementV > 0)
                    {
                        if (!jaugeChargement.gameObject.activeSelf)
                            jaugeChargement.gameObject.SetActive(true);

                        // Percentages map to the 0–1 fill, e.g. 75 gives 0.75.
                        jaugeChargement.fillAmount = jaugeChargementV / 100;


                    }
                    else
                    {
                        // Zero or negative values reset and hide the gauge only if it is currently
                        // shown; a hidden gauge keeps its last fillAmount.
                        if (jaugeChargement.gameObject.activeSelf)
                        {
                            jaugeChargement.fillAmount = 0;
                            jaugeChargement.gameObject.SetActive(false);
                        }
                    }

                    // Only an exact full fill clears greyedCharge. For example, 100 gives 1 and
                    // greyedCharge becomes false, while 40 gives 0.4 and it becomes true.
                    if (jaugeChargement.fillAmount != 1)
                    {
                        if (!greyedCharge)
                        {
                            greyedCharge = true;
                        }
                    }
                    else
                    {
                        if (greyedCharge)
                        {
                            greyedCharge = false;
                        }
                    }

                }
            }
            else
            {
                // Without a loading gauge the button never counts as charging.
                if (greyedCharge)
                {
                    greyedCharge = false;
                }
            }
        }

        /// <summary>
        /// Stores the grey flag and recolours the text immediately, so callers need no separate
        /// UpdateTxtColor.
        /// </summary>
        public void SetGrey(bool DOgrey = false)
        {
            if (DOgrey)
            {
                if (!greyed)
                {
                    greyed = true;
                }
            }
            else
            {
                if (greyed)
                {
                    greyed = false;
                }
            }

            UpdateTxtColor();

        }

        /// <summary>
        /// Each hover shows the matching description, a cost preview or a preview in the virtual
        /// world. Actions not listed here clear the description. OnPointerExit undoes each of these
        /// per action.
        /// </summary>
        public void OnPointerEnter()
        {

            Debug.Log("onPointerEnter " + buttonAction.ToString());

            switch (buttonAction)
            {
                case TypeButtonAction.areaChoice:

                    acc.graph.ShowDescription(MSG.GetSentence("emplacements_DESCR"));
                    break;

                case TypeButtonAction.lyokoWarriorsChoice:

                    acc.graph.ShowDescription(MSG.GetSentence("lyokoguerriers_DESCR"));
                    break;

                case TypeButtonAction.monsterChoice:

                    acc.graph.ShowDescription(MSG.GetSentence("monstres_DESCR"));
                    break;

                case TypeButtonAction.overvehiculeChoice:

                    acc.graph.ShowDescription(MSG.GetSentence("overv_DESCR"));
                    break;

                case TypeButtonAction.recharge:

                    acc.graph.ShowDescription(MSG.GetWord("reloadAP_DESCR"));
                    break;

                case TypeButtonAction.backUp:

                    acc.graph.ShowDescription(MSG.GetWord("backUpVehicleDESCR"));


                    break;

                case TypeButtonAction.backUpInObtain:


                    // The letVehicleOutsideDESCR text appears only on a greyed button; an active
                    // one clears the description.
                    if (greyed)
                        acc.graph.ShowDescription(MSG.GetWord("letVehicleOutsideDESCR"));
                    else
                        acc.graph.HideDescription();

                    break;


                case TypeButtonAction.replikaEnterVehicle:
                case TypeButtonAction.replikaEnterVehicle_Cloning:
                case TypeButtonAction.replikaExitVehicle:
                case TypeButtonAction.replikaTransform:

                    if (greyed)
                    {
                        // While the planDSBlocked_endOfScene story constant is on, a bubble
                        // thought replaces the usual explanation.
                        if(StoryConstantREF.GetByEnum(StoryConstantType.planDSBlocked_endOfScene).IsOn())
                            acc.graph.ShowDescription(MSG.GetBubbleThought("otherThingsToDo"));
                        else
                            acc.graph.ShowDescription(MSG.GetWord("letVehicleOutsideDESCR"));
                    }
                    else
                        acc.graph.HideDescription();

                    break;

                case TypeButtonAction.replikaReconstitution:

                    // The interaction ring preview appears only while the card has no replika
                    // target (replikaGuideCible is null).
                    if (acc.replikaGuideCible == null)
                    {
                        AbstractVirtualWorld.instance.SetInteractionRingPreview(true, acc.guideOrV);
                    }
                    break;

                case TypeButtonAction.stepSetDestinationTo:
                case TypeButtonAction.stepSetDestinationAside:
                case TypeButtonAction.replika_transportBlocked_prevDest:
                case TypeButtonAction.replika_transportBlocked_autreDest:
                case TypeButtonAction.replika_transportBlocked_pos:
                case TypeButtonAction.replika_dropBlocked_destination:
                case TypeButtonAction.replika_dropBlocked_pos:
                case TypeButtonAction.replikaNormalDrop_whenReplikaBlocked:
                case TypeButtonAction.vbMoveExplorationScreen:
                case TypeButtonAction.scanProtocoleDestination:
                case TypeButtonAction.presetScreenDestination:

                    // The previewed destination is resolved by the guide's carthageProfile from
                    // the hovered action itself.
                    AbstractVirtualWorld.instance.SetComCardDestinationPreview(true, acc.guideOrV, acc.guideOrV.carthageProfile.GetDestinationFromBtn(buttonAction));
                    break;

                case TypeButtonAction.hunt_monsterChoice:

                    // The preview target depends on the open secondary menu. Monsters,
                    // overvehicules and lyokowarriors each fetch the territory's guides of that
                    // type and pick the entry at index. With no secondary menu, index picks an
                    // emplacement of the territory instead.
                    if (acc.replikaGuideCible == null)
                    {
                        if (acc.graph.secondaryMenu == SecondaryMenu.monsters)
                        {
                            List<LyokoGuide> guides = LyokoGuideUtilities.GetAllGuidesIn_NoTsl(acc.guideOrV.GetTerritoire(), LgTypes.monstre, acc.guide);

                            AbstractVirtualWorld.instance.SetComCardDestinationPreview(true, acc.guideOrV, guides[index]);
                        }

                        if (acc.graph.secondaryMenu == SecondaryMenu.overvehicules)
                        {
                            List<LyokoGuide> guides = LyokoGuideUtilities.GetAllGuidesIn_NoTsl(acc.guideOrV.GetTerritoire(), LgTypes.overvehicule, acc.guideOrV, true);


                            AbstractVirtualWorld.instance.SetComCardDestinationPreview(true, acc.guideOrV, guides[index]);
                        }

                        if (acc.graph.secondaryMenu == SecondaryMenu.lyokowarriors)
                        {
                            List<LyokoGuide> guides = LyokoGuideUtilities.GetAllGuidesIn_NoTsl(acc.guideOrV.GetTerritoire(), LgTypes.lyokoguerrier, acc.guide, true);

                            AbstractVirtualWorld.instance.SetComCardDestinationPreview(true, acc.guideOrV, guides[index]);
                        }

                        if (acc.graph.secondaryMenu == SecondaryMenu.none)
                        {
                            AbstractVirtualWorld.instance.SetComCardDestinationPreview(true, acc.guideOrV, acc.guideOrV.GetTerritoire().listeEmplacements[index]);
                        }

                    }
                    break;

                case TypeButtonAction.objCocoonTechPlacement:

                    acc.graph.ShowDescription(MSG.GetWord("cocoon_DESCR"));
                    // Previews the AP cost of cocoon placement; OnPointerExit resets the preview
                    // to 0.
                    acc.SetApCostPreview(BattleActionREF.GetByEnum(BattleAction.cocoonPlacement).cost);

                    break;

                case TypeButtonAction.focusSuperspeed_repPlayerFilming:

                    acc.graph.ShowDescription(MSG.GetWord("focusSuperspeed_DESCR"));
                    acc.ShowFocusCostPreview();

                    break;

                default:
                    acc.graph.HideDescription();
                    break;
            }

        }

        /// <summary>
        /// First hides the description when the card is on its main menu, its guide is in battle
        /// and not waiting for its turn. Then it reverts whatever the matching OnPointerEnter
        /// branch showed.
        /// </summary>
        public void OnPointerExit()
        {

            if (acc.graph.secondaryMenu == SecondaryMenu.none && acc.guide.battleProfile.inBattle && !acc.guide.battleProfile.attendsBattleTurn)
                acc.graph.HideDescription();

            switch (buttonAction)
            {
                case TypeButtonAction.backUpInObtain:
                case TypeButtonAction.replikaEnterVehicle_Cloning:
                case TypeButtonAction.replikaExitVehicle:
                case TypeButtonAction.replikaTransform:

                    // Only greyed buttons had a description shown on enter; active ones already
                    // cleared it.
                    if (greyed)
                        acc.graph.HideDescription();

                    break;

                case TypeButtonAction.replikaReconstitution:

                    AbstractVirtualWorld.instance.SetInteractionRingPreview(false, null);
                    break;

                case TypeButtonAction.stepSetDestinationTo:
                case TypeButtonAction.stepSetDestinationAside:
                case TypeButtonAction.replika_transportBlocked_prevDest:
                case TypeButtonAction.replika_transportBlocked_autreDest:
                case TypeButtonAction.replika_transportBlocked_pos:
                case TypeButtonAction.replika_dropBlocked_destination:
                case TypeButtonAction.replika_dropBlocked_pos:
                case TypeButtonAction.replikaNormalDrop_whenReplikaBlocked:
                case TypeButtonAction.vbMoveExplorationScreen:
                case TypeButtonAction.scanProtocoleDestination:
                case TypeButtonAction.hunt_monsterChoice:
                case TypeButtonAction.presetScreenDestination:

                    // Clears any destination preview; the same call serves every destination-style
                    // action, hunt_monsterChoice included.
                    AbstractVirtualWorld.instance.SetComCardDestinationPreview(false, null, null);
                    break;

                case TypeButtonAction.objCocoonTechPlacement:

                    acc.SetApCostPreview(0);
                    acc.graph.HideDescription();

                    break;

                case TypeButtonAction.focusSuperspeed_repPlayerFilming:

                    acc.HideFocusCostPreview();
                    acc.graph.HideDescription();

                    break;

                default:
                    acc.graph.HideDescription();
                    break;


            }

        }

        /// <summary>
        /// Forwards a click on the cross to the owning card along with this button's menu and
        /// action.
        /// </summary>
        public void CrossBtn()
        {
            acc.BTNcross(typeParentMenu, buttonAction);
        }

        /// <summary>
        /// Greyed buttons ignore clicks. The QTE result is used only when the QTE gauge exists, the
        /// guide is in battle and the gauge is visible. A good hit also plays the com-card QTE
        /// sound. Every other click passes false as the QTE result.
        /// </summary>
        public void Btn()
        {
            if (!greyed)
            {
                if (jaugeQTE != null && acc.guide.battleProfile.inBattle && jaugeQTE.gameObject.activeSelf)
                {
                    if (jaugeQTE.isGood())
                    {
                        acc.PlayOneShot(Singleton<BanqueSonore>.Instance.data.comCardQTE);
                    }

                    acc.OnBtnAction(typeParentMenu, index, buttonAction, jaugeQTE.isGood());
                }
                else
                {
                    acc.OnBtnAction(typeParentMenu, index, buttonAction, false);
                }
            }
        }

    }
}
