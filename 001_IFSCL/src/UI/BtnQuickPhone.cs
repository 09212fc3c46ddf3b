/*
 * Quick-dial button bound to one LyokoGuerrier. SetLG fills the name and number labels, Raz clears
 * and hides them, and OnClick hands the number to the telephone program of the OS currently in use
 * at the console.
 */
using IFSCL.Programs;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace IFSCL.UI{
public class BtnQuickPhone : MonoBehaviour {
    public LyokoGuerrier lg;
    public TextMeshProUGUI charaName;
    public TextMeshProUGUI phoneNum;
    public Image colorBg;
    public string character;

    public void Raz()
    {
        lg = null;
        charaName.text = "-";
        phoneNum.text = "-";
        gameObject.SetActive(false);
    }

    public void SetLG(LyokoGuerrier _lg){
        gameObject.SetActive(true);
        lg = _lg;
        character = lg.nomTraduit;
        charaName.text = lg.nomTraduit;
        phoneNum.text = lg.telephoneNumInt.ToString();
        // The object is activated while the labels are filled, then hidden here if the character
        // is not in the team.
        gameObject.SetActive(lg.IsInTeam());
    }

    public void OnClick()
    {
        PrgTelephone _pt = ProgramsF.GetAByOS<PrgTelephone>(RealWorld.Pupitre.GetCurrentlyUsedOS());
        Debug.Log("Open phone for this LG");
        // Dials the number with a leading "0" (612 becomes "0612") unless the character is already
        // the one being called or is virtual. Clicking the current caller instead clears its
        // realFollow.
        if (lg != _pt.appelLG && !lg.IsVirt())
        {
            _pt.AutoComposer("0" + lg.telephoneNumInt.ToString());
            
        }
        else if (lg == _pt.appelLG)
        {
            _pt.appelLG.realFollow = null;
        }
    }

    public void UpdateFromPrgTelephone(PrgTelephone at)
    {
        if (VarG.modePause || RAZ.isRestarting) return;

        if (lg == null)
        {
            gameObject.SetActive(false);
        }
    }
}
}
