/*
 * Drives the telephone window's visuals for a PrgTelephone: the dialled number, a slide-in list of
 * quick-dial buttons, two annex cards (voice imitation and action), an SOS button and a cycling
 * portrait reel. Key presses and portrait requests are forwarded to logicAction. The quick-dial
 * buttons and the SOS checks read the call state back from it. OnOpenStarted and
 * OnImitationDeleted reset the view by muting and stopping both audio sources and clearing
 * portraits or annexes. The portrait reel is a coroutine governed by the shared doLoop flag and is
 * started and ended through the Anm_ methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.Save;
using IFSCL.UI;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using Random = UnityEngine.Random;

namespace IFSCL.Programs
{
    public class FTelephonePrefab : FContentPrefab<PrgTelephone>
    {
        /// <summary>
        /// Shown or hidden only through SetNoiseJammer.
        /// </summary>
        [FormerlySerializedAs("noise")] public GameObject noiseJammer;

        public Animator animator;

        public GameObject annexeListe;
        /// <summary>
        /// Slid between y 14.71 (shown) and y 366.7 (hidden) by AffListeNumeros, DesaffListe and
        /// OnOpenStarted.
        /// </summary>
        public GameObject annexeListeContent;

        public Annexe annexeMvoix, annexeCaction;

        /// <summary>
        /// Dialled number as displayed. It is cleared on open, extended by AddIndicator and grouped
        /// with dashes by Ajuster.
        /// </summary>
        public TMPro.TextMeshProUGUI txtnumero;

        public List<GameObject> buttonList;

        public TMPro.TextMeshProUGUI locateTxt;

        public GameObject buttonHover;

        public GameObject slidePortrait;
        public GameObject sosBtn;
        public PhoneLiberation phoneLiberationSystem;

        public Image mvoix_portrait;
        public Image mvoix_portraitNoSpriteAnm;

        public Image mvoix_portraitAdd;

        public Text mvoix_nameTxt;
        public Animator mvoix_animator;
        public GameObject mvoix_toile, mvoix_wave02, mvoix_wave03;

        public Sprite barreHaute, barreBasse, cbd, cbg, chg, chd;

        /// <summary>
        /// Filled in order by InitQuickPhoneButtons, one eligible warrior per button.
        /// </summary>
        public BtnQuickPhone[] quickPhoneButtons_List;
        public CommonTooltip infoTooltip;
        public GameObject tooltipCollider;

        /// <summary>
        /// Shared flag: LoopFaces sets it and keeps cycling while it is true, and StopLoopFaces
        /// clears it to end the reel.
        /// </summary>
        public bool doLoop = false;

        /// <summary>
        /// Pool for the portrait reel. LoopFaces keeps only entries whose names carry the current
        /// costume suffix.
        /// </summary>
        public Sprite[] faces;


        public void OnInit()
        {
            annexeListe.SetActive(true);
            buttonHover.SetActive(false);
            // Both annex cards get the same logic object and this transform as origins before they
            // are ever opened.
            annexeMvoix.SetOrigins(logicAction, gameObject.transform);
            annexeCaction.SetOrigins(logicAction, gameObject.transform);
            phoneLiberationSystem.gameObject.SetActive(true);
            infoTooltip.gameObject.SetActive(false);
            tooltipCollider.gameObject.SetActive(false);
        }

        [UsedImplicitly]
        public void OnEnterInfo()
        {
            infoTooltip.Display(MSG.GetReadme_Tooltip("missionStartRequired"));
        }

        [UsedImplicitly]
        public void OnExitInfo()
        {
            infoTooltip.Hide(true);
        }

        public void SetVoicePortrait_fromAnim()
        {
            logicAction.SetVoicePortrait_fromAnim();
        }

        public override void OnOpenStarted(bool direct)
        {
            // The tooltip trigger is only live before a mission starts and only when the
            // custom-game tooltip option is on.
            tooltipCollider.gameObject.SetActive(!MissionManager.started &&
                                                 SavedSettingsOptions.customGameTooltips.ToBool());
            sosBtn.SetActive(false);
            audioSources[0].mute = true;
            audioSources[0].Stop();
            audioSources[1].mute = true;
            audioSources[1].Stop();
            // Same hidden Y as DesaffListe tweens to, so the list reopens from the expected place.
            annexeListeContent.transform.localPosition = new Vector3(annexeListeContent.transform.localPosition.x,
                366.7f, annexeListeContent.transform.localPosition.z);
            annexeListe.SetActive(false);
            if (annexeMvoix.gameObject.activeSelf)
            {
                // Jumping to normalized time 1 of the empty clip leaves the card in its final
                // empty pose before deactivation, so a reopen starts clean.
                annexeMvoix.anim.Play("annexeCarteEmpty", 0, 1f);
                annexeMvoix.gameObject.SetActive(false);
                mvoix_wave02.SetActive(false);
                mvoix_wave03.SetActive(false);
            }

            if (annexeCaction.gameObject.activeSelf)
            {
                annexeCaction.anim.Play("annexeCarteEmpty", 0, 1f);
                annexeCaction.gameObject.SetActive(false);
            }

            animator.Play("PhoneIdle");
            txtnumero.text = "";
        }

        /// <summary>
        /// Equivalent to noiseJammer.SetActive(_onOff).
        /// </summary>
        public void SetNoiseJammer(bool _onOff)
        {
            if (_onOff)
            {
                noiseJammer.SetActive(true);
                return;
            }

            noiseJammer.SetActive(false);
        }


        public void telephone_boutonNum(int a)
        {
            logicAction.Telephone_boutonNum(a);
        }


        public void InitQuickPhoneButtons()
        {
            // Every button is cleared first, so warriors no longer eligible lose their slot.
            for (int i = 0; i < quickPhoneButtons_List.Length; i++)
            {
                quickPhoneButtons_List[i].Raz();
            }

            int btn_i = 0;
            foreach (LyokoGuerrier _lg in LyokoGuerrier.listeLG)
            {
                try
                {
                    // Eligible warriors are in the team, not jeremie, jim or franz, and bound to
                    // Earth. For example, three eligible warriors take buttons 0, 1 and 2 in
                    // listeLG order.
                    if (!_lg.IsInTeam()) continue;
                    if (
                        _lg == VarG.jeremie ||
                        _lg == VarG.jim || // J'appelle pas jim
                        _lg == VarG.franz // ni franz
                    ) continue;
                    if (!_lg.boundToEarth) continue;
                    for (int j = 0; j < quickPhoneButtons_List.Length; j++)
                    {
                        if (quickPhoneButtons_List[btn_i].lg == null)
                        {
                            quickPhoneButtons_List[btn_i].SetLG(_lg);
                            break;
                        }
                    }

                    btn_i++;
                }
                catch (Exception ex)
                {
                    MSG.AffCriticalInfo("InitQuickPhoneButtons " + ex);
                    Debug.LogException(ex);
                }
            }

            // Buttons then refresh their look from the current call state.
            Update_QuickPhoneBtns();
        }

        public void Update_QuickPhoneBtns()
        {
            foreach (BtnQuickPhone quickPhoneButton in quickPhoneButtons_List)
            {
                quickPhoneButton.UpdateFromPrgTelephone(logicAction);
            }
        }

        public void OnImitationDeleted()
        {
            StopLoopFaces();

            // Clears the reel's portrait to the "none" call sprite along with the name.
            mvoix_portrait.sprite = DataLoader.GetByKey(DataDictionaryLabel.Appel, "none");
            mvoix_nameTxt.text = "";
            // The toile animator is only driven while its object is active in the hierarchy.
            if (mvoix_toile.activeInHierarchy)
            {
                mvoix_toile.GetComponent<Animator>().Play("idleToile");
            }

            mvoix_wave02.SetActive(false);
            mvoix_wave03.SetActive(false);
            audioSources[0].mute = true;
            audioSources[0].Stop();
            audioSources[1].mute = true;
            audioSources[1].Stop();
        }

        public void AffListeNumeros()
        {
            annexeListe.SetActive(true);
            // Tween of 0.2 s from wherever the content is to the shown Y; the refresh keeps
            // buttons current each time the list opens.
            annexeListeContent.transform.DOLocalMoveY(14.71f, 0.2f);
            Update_QuickPhoneBtns();
        }

        public void DesaffListe()
        {
            // A hidden list is left alone, so no tween runs on it.
            if (!annexeListe.activeSelf) return;
            // Deactivation waits for the 0.1 s slide-out to finish, so the exit is visible.
            annexeListeContent.transform.DOLocalMoveY(366.7f, 0.1f)
                .OnComplete(() => { annexeListe.SetActive(false); });
        }


        public override void OnCloseStarted(bool direct)
        {
            if (annexeMvoix.gameObject.activeSelf)
            {
                // direct is passed through so each card chooses its own immediate or animated
                // close.
                annexeMvoix.PlayClose(direct);
            }

            if (annexeCaction.gameObject.activeSelf)
            {
                annexeCaction.PlayClose(direct);
            }

            DesaffListe();
        }


        public void SetVoicePortrait_fromAnim(VoixAppel imitationVoix)
        {
            // Suffix defaults to "S3". Voices without the noS4costume flag follow the team's
            // average costume instead. For a nom of "abc" with the flag set, the key is
            // "abc_earthS3".
            string s = "S3";
            if (!imitationVoix.noS4costume)
            {
                s = RealUnitUtilities.GetAverageCostumeSuffix();
            }

            mvoix_portraitNoSpriteAnm.sprite =
                DataLoader.GetByKey(DataDictionaryLabel.Appel, imitationVoix.nom + "_earth" + s);
            mvoix_portraitAdd.sprite =
                DataLoader.GetByKey(DataDictionaryLabel.Appel, imitationVoix.nom + "_earth" + s);
            mvoix_nameTxt.text = imitationVoix.GetTranslatedName();
        }

        public void AddIndicator()
        {
            txtnumero.text = txtnumero.text + PrgTelephone.telephoneindic;
        }

        /// <summary>
        /// When called after each appended character, this groups digits in pairs: lengths 2, 5, 8
        /// and 11 gain a dash, giving "12-34-56-78-90" at 14 characters; a 15th character is
        /// removed again.
        /// </summary>
        public void Ajuster()
        {
            if (
                txtnumero.text.Length == 2 ||
                txtnumero.text.Length == 5 ||
                txtnumero.text.Length == 8 ||
                txtnumero.text.Length == 11
            )
            {
                txtnumero.text = txtnumero.text + "-";
            }

            if (txtnumero.text.Length > 14)
            {
                txtnumero.text = txtnumero.text.Remove(txtnumero.text.Length - 1, 1);
            }
        }


        public void UpdateSosBtn()
        {
            // Starts hidden; every early return below leaves it hidden.
            sosBtn.SetActive(false);
            tooltipCollider.gameObject.SetActive(!MissionManager.started &&
                                                 SavedSettingsOptions.customGameTooltips.ToBool());
            // No call, or a call to jeremie, never offers SOS.
            if (
                (logicAction.appelLG == VarG.jeremie) ||
                (logicAction.appelLG == null)
            ) return;

            // SOS also needs a started mission and a callee on Earth, outside the isolation room,
            // conscious and not blocked.
            if (
                !MissionManager.started ||
                (logicAction.appelLG.GetWorld() == WorldType.Lyoko) ||
                (logicAction.appelLG.GetLocation() == LocationProperty.IsolationRoom) || // Chambre d'isolement
                logicAction.appelLG.IsUnconscious() ||
                logicAction.appelLG.blockingProfile.GetBloqueur() != null
            ) return;

            // With an objective, the callee must already be at the matching place: scanner
            // objectives at SectorScanner, lab at Laboratoire, factory at SectorForest. Other
            // objectives, or none, show the button.
            if (logicAction.appelLG.objectif != null)
            {
                Debug.Log("logicAction.appelLG.objectif " + logicAction.appelLG.objectif.nom);
                if (logicAction.appelLG.objectif.name.Contains("scanner") &&
                    logicAction.appelLG.GetLocation() != LocationProperty.SectorScanner)
                {
                    sosBtn.SetActive(false);
                    return;
                }

                if (logicAction.appelLG.objectif.name.Contains("lab") &&
                    logicAction.appelLG.GetLocation() != LocationProperty.Laboratoire)
                {
                    sosBtn.SetActive(false);
                    return;
                }

                if (logicAction.appelLG.objectif.name.Contains("factory") &&
                    logicAction.appelLG.GetLocation() != LocationProperty.SectorForest)
                {
                    sosBtn.SetActive(false);
                    return;
                }

                sosBtn.SetActive(true);
            }
            else
            {
                sosBtn.SetActive(true);
            }
        }

        public void UpdateActionCard(bool onOFF, string appel, LyokoGuerrier appelLG)
        {
            if (onOFF)
            {
                // The action card opens only for a warrior other than jeremie who is blocked, and
                // only if it is not already open.
                if (LyokoGuerrier.IsLyokoGuerrier(appel) && appelLG != VarG.jeremie)
                {
                    if (!annexeCaction.gameObject.activeSelf && appelLG.blockingProfile.GetBloqueur() != null)
                    {
                        annexeCaction.gameObject.SetActive(true);
                        annexeCaction.anim.Play("annexeCarteOpen");
                    }
                }
                else
                {
                    if (annexeCaction.gameObject.activeSelf)
                    {
                        // Only the close animation is played here; the object stays active.
                        annexeCaction.anim.Play("annexeCarteClose");
                    }
                }
            }
            else
            {
                if (annexeCaction.gameObject.activeSelf)
                {
                    annexeCaction.anim.Play("annexeCarteClose");
                }
            }

            // Runs on every path, so the SOS button tracks each call change.
            UpdateSosBtn();
        }

        public void Anm_StartLoopFaces()
        {
            StartCoroutine(LoopFaces());
        }

        public void Anm_EndLoopFace()
        {
            StopLoopFaces();
            // The reel always stops. The final portrait, sound and "mvoix_set" animation follow
            // only when the voice annex is active and logicAction reports voiceLoad.
            if (
                !annexeMvoix.gameObject.activeInHierarchy
            )
                return;
            if (!logicAction.voiceLoad)
                return;
            SetVoicePortrait_fromAnim();
            PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonMvoiceSelected);
            mvoix_animator.Play("mvoix_set");
        }

        public void StopLoopFaces()
        {
            // Clearing doLoop ends the running reel at its next check, at most one 0.05 s wait
            // later.
            doLoop = false;
            StopCoroutine(LoopFaces());
        }

        /// <summary>
        /// Faces whose names contain franz or patrick never appear in the reel.
        /// </summary>
        private bool CanIncludeName(string x)
        {
            return
                !x.Contains("franz") &&
                !x.Contains("patrick")
                ;
        }

        private IEnumerator LoopFaces()
        {
            doLoop = true;
            Sprite[] facesFinal;
            // "S3" picks _earthS3 faces and any other suffix picks _earthS4. At least one face
            // must match, since the first pass reads facesFinal[0].
            if (RealUnitUtilities.GetAverageCostumeSuffix() == "S3")
            {
                facesFinal = faces.Where(x => x.name.Contains("_earthS3") && CanIncludeName(x.name)).ToArray();
            }
            else
            {
                facesFinal = faces.Where(x => x.name.Contains("_earthS4") && CanIncludeName(x.name)).ToArray();
            }

            facesFinal.Shuffle();

            int i = 0;
            // Each face shows for 0.05 s and the index wraps to 0 after the last; with 4 faces,
            // one full cycle takes 0.2 s. The loop also ends once the object leaves the hierarchy.
            while (gameObject.activeInHierarchy && doLoop)
            {
                mvoix_portrait.sprite = facesFinal[i];
                mvoix_portraitAdd.sprite = facesFinal[i];
                mvoix_portraitNoSpriteAnm.sprite = facesFinal[i];
                yield return new WaitForSeconds(0.05f);
                if (i == facesFinal.Length - 1)
                {
                    i = 0;
                }
                else i++;
            }
        }
    }
}
