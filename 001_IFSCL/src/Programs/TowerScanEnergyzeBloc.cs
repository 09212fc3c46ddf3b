/*
 * One slot of the tower scan energize list, showing a warrior's or a kankrelat's miniature with a
 * colour for the side it is assigned to. latestAssign remembers the character on show, so the
 * sprite is fetched only when that character changes. Hide resets it to None so the next Show
 * fetches again.
 */
using UnityEngine;
using UnityEngine.UI;
using IFSCL.RealWorld;
using EvdevoTools;
using IFSCL.VirtualWorld;


namespace IFSCL.Programs
{
    public class TowerScanEnergyzeBloc : MonoBehaviour
    {
        public Image lgPreview;
        public Color xanaColorAssign;
        public Color jeremieColorAssign;
        public Image colorAssigned;
        public GameObject hoverBtn;
        public Image adn;
        CharacterBase latestAssign;

        /// <summary>
        /// The DNA image is re-enabled on every call because ShowKankrelat turns it off. Xana
        /// colours also reveal the hover button.
        /// </summary>
        public void Show(LyokoGuerrier _LG, bool useXanaColors)
        {
            if (adn)
            {
                adn.enabled = true;
            }
            gameObject.SetActive(true);
            if (latestAssign != _LG.character)
            {
                latestAssign = _LG.character;
                lgPreview.sprite = GameSceneData.GetLwBodyMiniature(_LG);
            }
            if (useXanaColors)
            {
                colorAssigned.color = xanaColorAssign;
                hoverBtn.gameObject.SetActive(true);
            }
            else
            {
                colorAssigned.color = jeremieColorAssign;
                hoverBtn.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// The DNA image is switched off only on the change to the kankrelat; the slot always takes
        /// the Xana colour and hides the hover button.
        /// </summary>
        public void ShowKankrelat()
        {
            gameObject.SetActive(true);
            if (latestAssign != CharacterBase.Kankrelat)
            {
                latestAssign = CharacterBase.Kankrelat;

                lgPreview.sprite = GameSceneData.instance.kankrelatBody;
                if (adn)
                {
                    adn.enabled = false;
                }
            }

            colorAssigned.color = xanaColorAssign;

            hoverBtn.gameObject.SetActive(false);
        }

        public void Hide()
        {
            latestAssign = CharacterBase.None;
            gameObject.SetActive(false);
        }

        public void OnClick()
        {

        }
    }
}
