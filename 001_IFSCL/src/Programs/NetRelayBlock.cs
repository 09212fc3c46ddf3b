/*
 * Switches a relay indicator between two looks: an empty text blanks the label, shows the cross
 * and hides the animation, while any other text shows the animation and the fixed label "NetRelay"
 * instead of the given text.
 */
namespace IFSCL.Programs
{
    using TMPro;
    using UnityEngine;
    using UnityEngine.UI;

    public class NetRelayBlock : MonoBehaviour
    {
        public Image cross;
        public GameObject textAnim;
        public TextMeshProUGUI txt;

        public void Set(string _text)
        {
            if (_text == "")
            {
                txt.text = _text;
                cross.gameObject.SetActive(true);
                textAnim.SetActive(false);
            }
            else
            {
                txt.text = "NetRelay";
                cross.gameObject.SetActive(false);
                textAnim.SetActive(true);
            }
        }
    }
}
