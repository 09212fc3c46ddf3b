/*
 * Holds the television window's volume, 0 to 0.4 in 0.1 steps, and mirrors it onto four colored
 * bars and the first audio source. It shows the indirect-attack tooltip trigger only in big mode
 * with an attack target.
 */
using IFSCL.AbstractWorld;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class FTelevisionPrefab : FContentPrefab<PrgTelevision>
    {
        public float volumeLevel = 0.2f;
        public Color32 soundBarBlue;
        public Color32 soundBarGreen;
        public Image[] soundBars;

        public RectTransform ensemble;

        public GameObject indirectAttackTooltipTrigger;

        public void OnChannelSet()
        {
            // Both conditions are needed: big mode on Television3D and a non-null attack target.
            indirectAttackTooltipTrigger.SetActive(Television3D.Instance.isBigMode && RealMapItem.attackTarget != null);
        }

        public void IncreaseSound()
        {
            // Clamped at 0.4, so a fifth step up from 0.4 stays there but still beeps.
            volumeLevel += 0.1f;
            if (volumeLevel > 0.4f)
            {
                volumeLevel = 0.4f;
            }

            PlayOneShot(Singleton<BanqueSonore>.Instance.data.cryptoBip);
            UpdateSoundBars();
        }

        public void DecreaseSound()
        {
            volumeLevel -= 0.1f;
            // Anything under 0.1 snaps to exactly 0, which leaves every bar blue.
            if (volumeLevel < 0.1f)
            {
                volumeLevel = 0;
            }

            PlayOneShot(Singleton<BanqueSonore>.Instance.data.cryptoBip);
            UpdateSoundBars();
        }

        public void UpdateSoundBars()
        {
            audioSources[0].volume = volumeLevel;
            // Bar k turns green once volume reaches (k+1) × 0.1. The default 0.2 lights bars 0 and
            // 1 and leaves 2 and 3 blue.
            if (volumeLevel >= 0.1f)
            {
                soundBars[0].color = soundBarGreen;
            }
            else
            {
                soundBars[0].color = soundBarBlue;
            }

            if (volumeLevel >= 0.2f)
            {
                soundBars[1].color = soundBarGreen;
            }
            else
            {
                soundBars[1].color = soundBarBlue;
            }

            if (volumeLevel >= 0.3f)
            {
                soundBars[2].color = soundBarGreen;
            }
            else
            {
                soundBars[2].color = soundBarBlue;
            }


            if (volumeLevel >= 0.4f)
            {
                soundBars[3].color = soundBarGreen;
            }
            else
            {
                soundBars[3].color = soundBarBlue;
            }
        }
    }
}
