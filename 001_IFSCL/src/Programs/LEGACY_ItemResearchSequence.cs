/*
 * Shows a search panel with fixed text. Launch writes three hard-coded French strings, starts the
 * scriptDefrag music and reveals content. Cancel and Complete both hide content and fade out fx
 * music over one second, and neither uses its _direct argument. Awake hides content at start.
 */
using UnityEngine;
using TMPro;

namespace IFSCL.Programs
{
    public class LEGACY_ItemResearchSequence : MonoBehaviour
    {
        public GameObject content;
        public TextMeshProUGUI titleTXT, subjectTXT, documentsLeftTXT;

        public void Awake() => content.SetActive(false);
        ///CLASSIC ITEM
        public void Launch()
        {
            titleTXT.text = "recherche en cours";
            subjectTXT.text = "monoscan";
            documentsLeftTXT.text = "1/2 document restant";
            BanqueSonore.PlaySafeMusic(MusicTrack.scriptDefrag);
            content.SetActive(true);
        }

        /// stopper la recherche
        public void Cancel(bool _direct = false)
        {
            content.SetActive(false);
            BanqueSonore.FadeOutMusic(MusicType.fx, 1f);
        }

        /// objet trouvé
        public void Complete(bool _direct = false)
        {
            content.SetActive(false);
            BanqueSonore.FadeOutMusic(MusicType.fx, 1f);
        }
    }
}
