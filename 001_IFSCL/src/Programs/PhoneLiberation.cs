/*
 * Shows and advances the freeing of a phone caller held by a blocker. Each frame it hides itself
 * once the caller or blocker is gone. It reloads the blocker's portrait and hold text only when
 * the blocker, costume suffix or language has changed. While the program plays a voice that
 * counters the blocker and is ready to free, it adds to the caller's liberation progress until the
 * program completes the liberation at 1. The gauge mirrors that progress.
 */
namespace IFSCL.Programs
{
    using IFSCL.Database;
    using IFSCL.RealWorld;
    using TMPro;
    using UnityEngine;
    using UnityEngine.Serialization;
    using UnityEngine.UI;

    public class PhoneLiberation : MonoBehaviour
    {
        public Image jauge;
        public TextMeshProUGUI holdInfoTXT;

        public TextMeshProUGUI blocJaugeTXT;
        public TextMeshProUGUI blocageInfoTXT;

        public Image portrait;
        public Image portraitAdd;

        [FormerlySerializedAs("linked")] public FTelephonePrefab fContent;
        private PrgTelephone prg;

        /// <summary>
        /// Values from the last reload, compared each frame to skip reloading sprites and strings
        /// when nothing has changed.
        /// </summary>
        private VoixAppel lastBloqueur;
        private string lastCostumeSuffix;
        private string lastLangage;

        private void Start()
        {
            blocJaugeTXT.gameObject.SetActive(false);
            blocageInfoTXT.gameObject.SetActive(true);

            blocageInfoTXT.text = MSG.GetWord("blocageInfo");
            holdInfoTXT.text = MSG.GetWord("holdBy") + "...";
            blocJaugeTXT.text = MSG.GetWord("generatingConv");

            // The program comes from the linked content, so fContent must be assigned before
            // Start.
            this.prg = this.fContent.logicAction;
        }

        private void Update()
        {
            var lgTarget = this.prg.appelLG;

            // With no caller or no blocker there is nothing to free, so the panel turns itself
            // off.
            if (this.prg.appelLG == null || lgTarget.blockingProfile.GetBloqueur() == null) //sécurité
            {
                gameObject.SetActive(false);
                return;
            }

            var bloqueur = this.prg.appelLG.blockingProfile.GetBloqueur();
            // Blockers flagged noS4costume get a null suffix and the fixed _earthS3 portrait; the
            // others use the average costume suffix.
            var costumeSuffix = bloqueur.noS4costume ? null : RealUnitUtilities.GetAverageCostumeSuffix();

            // Two null suffixes compare equal, so a noS4costume blocker reloads only when the
            // blocker or language changes.
            if (bloqueur != this.lastBloqueur || costumeSuffix != this.lastCostumeSuffix || VarG.langage != this.lastLangage)
            {
                this.lastBloqueur = bloqueur;
                this.lastCostumeSuffix = costumeSuffix;
                this.lastLangage = VarG.langage;
                if (bloqueur.noS4costume)
                {
                    this.portrait.sprite = DataLoader.GetByKey(DataDictionaryLabel.CHARACTER_PCTRS_NEWEST, bloqueur.nom + "_earthS3");
                }
                else
                {
                    this.portrait.sprite = DataLoader.GetByKey(DataDictionaryLabel.CHARACTER_PCTRS_NEWEST, bloqueur.nom + "_earth" + costumeSuffix);
                }

                this.portraitAdd.sprite = this.portrait.sprite;

                // The hold text has three lines: the label, the blocker's translated name, and the
                // blocking reason in smaller type.
                this.holdInfoTXT.text = MSG.GetWord("holdBy") + "\n" + bloqueur.GetTranslatedName() + "\n" + $"<size=13>[{bloqueur.GetTranslatedRaisonBlocage()}]</size>";
            }

            if (this.prg.imitationVoix != null)
            {
                if (bloqueur.IsCounterVoice(this.prg.imitationVoix))
                {
                    // A counter voice frees only its matching warrior: dunbar needs william, stern
                    // ulrich, dellarobbia odd, ishiyama yumi; any other counter voice stays valid
                    // for anyone.
                    bool isRightVoice = true;

                    if (this.prg.imitationVoix == VoixAppel.dunbar)
                    {
                        if (lgTarget != VarG.william)
                        {
                            isRightVoice = false;
                        }
                    }

                    if (this.prg.imitationVoix == VoixAppel.stern)
                    {
                        if (lgTarget != VarG.ulrich)
                        {
                            isRightVoice = false;
                        }
                    }

                    if (this.prg.imitationVoix == VoixAppel.dellarobbia)
                    {
                        if (lgTarget != VarG.odd)
                        {
                            isRightVoice = false;
                        }
                    }

                    if (this.prg.imitationVoix == VoixAppel.ishiyama)
                    {
                        if (lgTarget != VarG.yumi)
                        {
                            isRightVoice = false;
                        }
                    }

                    if (isRightVoice)
                    {
                        if (this.prg.readyTofree)
                        {
                            // Grows by one tenth per second, so freeing from 0 takes about 10
                            // seconds of held voice.
                            lgTarget.blockingProfile.liberationProgress += Time.deltaTime / 10f;

                            // The second audio source is unmuted and started once, on the first
                            // frame of progress.
                            if (this.prg.graph.audioSources[1].mute)
                            {
                                this.prg.graph.audioSources[1].mute = false;
                                this.prg.graph.audioSources[1].Play();
                            }

                            this.blocJaugeTXT.gameObject.SetActive(true);
                            this.blocageInfoTXT.gameObject.SetActive(false);

                            if (lgTarget.blockingProfile.liberationProgress >= 1)
                            {
                                // Progress at 1 or above hands the end over to the program.
                                this.prg.CompleteLiberation();
                            }
                        }
                    }
                }
            }
            else
            {
                // Only a missing voice resets the texts; a wrong or not-ready voice leaves them as
                // they were last set.
                this.blocJaugeTXT.gameObject.SetActive(false);
                this.blocageInfoTXT.gameObject.SetActive(true);
            }

            if (isActiveAndEnabled)
            {
                if (lgTarget != null && lgTarget.blockingProfile != null)
                {
                    // The gauge fill equals the progress, e.g. 0.5 after 5 seconds from zero.
                    this.jauge.fillAmount = lgTarget.blockingProfile.liberationProgress;
                }
            }
        }
    }
}
