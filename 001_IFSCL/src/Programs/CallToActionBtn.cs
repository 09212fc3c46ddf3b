using UnityEngine;
using TMPro;
using IFSCL.Database;
using IFSCL.AbstractWorld;

namespace IFSCL.Programs
{
    /// <summary>
    /// Action button that shows the point cost and the allowed characters. It is greyed when the
    /// group leader lacks points or is not an allowed character.
    /// </summary>
    public class CallToActionBtn : SharedActionButton
    {
        public GameObject pointsCounter;

        [Header("Refs")]
        public RkInteractionREF rkRef; public GameObject iconsBar;
        public UnityEngine.UI.Image icon_aelita; public UnityEngine.UI.Image icon_odd; public UnityEngine.UI.Image icon_yumi; public UnityEngine.UI.Image icon_ulrich; public UnityEngine.UI.Image icon_william;
        RkInteractionREF lastRkRef;
        int lastTep = int.MinValue;
        ReplikaGuide lastLeader;

        public void SetFromElement(RkInteractionType _interaction, UnityEngine.Events.UnityAction onClickCallback)
        {
            // Old listeners are cleared so reuse never stacks callbacks.
            btn.onClick.RemoveAllListeners();

            if (_interaction == RkInteractionType.none)
            {
                rkRef = null;
                nameTXT.text = "";
                // costTXT is left with its previous value. This is harmless only because the
                // counter holding it is hidden.
                pointsCounter.gameObject.SetActive(false);
            }
            else
            {
                btn.onClick.AddListener(onClickCallback);

                rkRef = RkInteractionREF.GetByEnum(_interaction);
                nameTXT.text = rkRef.GetTextForButton();
                if (rkRef.GetRequiredTEP() > 0)
                {
                    costTXT.text = rkRef.GetRequiredTEP().ToString();
                }
                pointsCounter.gameObject.SetActive(rkRef.GetRequiredTEP() > 0);

                // cache ou non l'emplacement des icon de chara, activer uniquement ceux restreints au rk
                iconsBar.gameObject.SetActive(rkRef.restrictedCharas.Count > 0);
                icon_aelita.gameObject.SetActive(rkRef.restrictedCharas.Contains(CharacterBase.Aelita));
                icon_odd.gameObject.SetActive(rkRef.restrictedCharas.Contains(CharacterBase.Odd));
                icon_ulrich.gameObject.SetActive(rkRef.restrictedCharas.Contains(CharacterBase.Ulrich));
                icon_yumi.gameObject.SetActive(rkRef.restrictedCharas.Contains(CharacterBase.Yumi));
                icon_william.gameObject.SetActive(rkRef.restrictedCharas.Contains(CharacterBase.William));
            }

            // Efface pour activer CC() que si elles changent jusste après ce refresh
            lastLeader = null;

            CC();

            // ne reste visible que si elle a un nom
            gameObject.SetActive(nameTXT.text != "");
        }

        public void Update()
        {
            CC();
        }

        /// <summary>
        /// Runs every frame but only recomputes when the interaction, the leader, or the leader's
        /// points change. lastTep starts at int.MinValue so the first real value always differs.
        /// </summary>
        public void CC()
        {
            // < Aucun des references n'existe ? > //
            // < Actualisé que si celle ci change. > //
            if (rkRef == null || ReplikaGuide.groupLeader == null) return;

            ReplikaGuide leader = ReplikaGuide.groupLeader;
            if (rkRef == lastRkRef && leader == lastLeader && leader.tep == lastTep) return;

            lastRkRef = rkRef;
            lastLeader = leader;
            lastTep = leader.tep;

            if (leader.tep < rkRef.GetRequiredTEP())
            {
                // désaffiche le bouton en question
                SetGrey(true, BattleActionCostType.points);
            }else if (rkRef.restrictedCharas.Count > 0 && !rkRef.restrictedCharas.Contains(LyokoGuerrier.GetByName(leader.nom).character)) {// (== ReplikaGuide.groupLeader)
                // désaffiche le bouton en question
                SetGrey(true, BattleActionCostType.points);
            }else {// (== ReplikaGuide.groupLeader)
                // réaffiche tout simplement le bouton
                SetGrey(false, BattleActionCostType.points);
            }
        }

        // surcharge afin d'ignorer le 2e param : le coût affiché est toujours en points
        public override void SetGrey(bool _onOff, BattleActionCostType costType)
        {
            base.SetGrey(_onOff, BattleActionCostType.points); // points/bonus == cout affiché
        }
    }
}
