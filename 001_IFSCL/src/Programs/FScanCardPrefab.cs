/*
 * Drives the scan-card window that shows a warrior's card during scan, virtualisation and
 * devirtualisation. Two CarteGraph cards, the base choice and the unloading card, receive the same
 * warrior reference, while two animators play the card animation and the bottom-bar charge. Scan
 * and devirt requests can arrive while the window is still opening; flags remember that, so
 * OnOpenFinishedSet does not replay its default animation over them. Animation events call the Anm
 * and Do methods to play sounds, finish a devirtualisation without transition and close the
 * window, and refPrgScanCard must be set through SetRef before those events fire.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using IFSCL.RealWorld;
using IFSCL.VirtualWorld;
using EvdevoTools;

namespace IFSCL.Programs
{
    public class FScanCardPrefab : FContentPrefab<PrgScanCard>
    {
        /// <summary>
        /// Filled by PostInit and emptied only by RazALL.
        /// </summary>
        public static List<FScanCardPrefab> liste = new List<FScanCardPrefab>();

        public CarteGraph carteChoixBase;
        public CarteGraph carteDechargement;

        public Animator anim;
        public RectTransform sbbarre;
        public Animator sbCharge;

        /// <summary>
        /// Set by OnScanCalled or OnDevirt while the window is opening, consumed and cleared by
        /// OnOpenFinishedSet, and also cleared in OnCloseFinished.
        /// </summary>
        bool isScanningWhileOpening = false;
        bool isDevirtingWhileOpening = false;

        public PrgScanCard refPrgScanCard;


        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);
            liste.Add(this);
            // Marks the second card as the unloading card; the base card's own animator, when it
            // has one, is switched off.
            carteDechargement.isCarteDechargement = true;
            if (carteChoixBase.anim != null)
            {
                carteChoixBase.anim.enabled = false;
            }
        }

        public void SetRef(PrgScanCard _refPrgCarteScan)
        {
            refPrgScanCard = _refPrgCarteScan;
        }

        public static void RazALL()
        {
            liste.Clear();
        }

        public void DoScanConfirmSound()
        {
            PlayOneShot(Singleton<BanqueSonore>.Instance.data.scanCardConfirm);
        }

        public void DoScanVirtSound()
        {
            // Reads refPrgScanCard.LGselect, so a selected warrior must be set when this event
            // fires; health scans get their own sound.
            if (refPrgScanCard.LGselect.IsHealthScan())
                PlayOneShot(Singleton<BanqueSonore>.Instance.data.scanCardHScan);
            else
                PlayOneShot(Singleton<BanqueSonore>.Instance.data.scanCardVirt);
        }

        public void DoScanDevirtSound()
        {
            PlayOneShot(Singleton<BanqueSonore>.Instance.data.scanCardDevirt);
        }

        public void DoScanEndedSound()
        {
            // No sound is played; it only flags the program that the scan animation has ended.
            refPrgScanCard.scanEnded = true;
        }

        public void AnmOnEndDevirt()
        {
            // During a restart the event is ignored, so no warrior lists or scanner state change.
            if (RAZ.isRestarting)
                return;

            DebugLogList.LogGuerrier("carteScan onEndDevirt");
            // attendre fin animation devirt pour
            // AFFICHER LE BON TEXTE SELON CE QUI A ETÉ SELECTIONNÉ

            if (refPrgScanCard == null)
                throw new Exception("refPrgCarteScan not set");

            // Only a devirtualisation without transition is finished here: the card plays its
            // reverse, the warrior's scanner is emptied, the warrior leaves the devirt and
            // frontier lists, and the transition program's views are refreshed.
            if (refPrgScanCard.typeDevirtSansTransition)
            {
                DoReverseAnim();
                // With no selected warrior only the reverse animation runs.
                if (refPrgScanCard.LGselect == null)
                    return;
                if (Scanner.GetScannerByName(refPrgScanCard.LGselect.character) != null)
                    Scanner.GetScannerByName(refPrgScanCard.LGselect.character).Vider(ScannerEnergyAction.full, VarG.quickCT_DevirtMode);
                // devirtliste is keyed by the character value itself, frontiereliste by its string
                // form.
                VarG.devirtliste.Remove(refPrgScanCard.LGselect.character);
                DebugLogList.LogGuerrier("carteScan REMOVE DEVIRT LIST " + refPrgScanCard.LGselect.nomTraduit);
                VarG.frontiereliste.Remove(refPrgScanCard.LGselect.character.ToString());
                ProgramsF.GetA_SC<PrgTransition>().graph.virtFond.UpdateCamCases_LG(); //to remove Trans LG Profile square
                ProgramsF.GetA_SC<PrgTransition>().graph.UpdateCases_TXT();
                // The upper tab is rebuilt only when the transition program currently shows this
                // same warrior.
                if (ProgramsF.GetA_SC<PrgTransition>().selectedLwName == refPrgScanCard.LGselect.character)
                    ProgramsF.GetA_SC<PrgTransition>().SetUpperTabType(ProgramsF.GetA_SC<PrgTransition>().graph.upperTabManager.GetSelected(), false);

                refPrgScanCard.LGselect.frontiereProfil.Raz();
            }
        }

        public void DoReverseAnim()
        {
            // Layer -1 lets the animator pick the layer holding the state; time 0 starts the
            // reverse from its beginning.
            anim.Play("carteGraphVirt_appearReverse", -1, 0.0f);
        }
        public void DoEmptyAnim()
        {
            Debug.Log("cartescann - doEmptyAnm");
            // Normalized time 1 jumps to the last frame, so the card shows as empty without
            // playing through.
            anim.Play("carteGraphVirt_empty", -1, 1.0f);
        }

        public void AnmOnEndDisappear()
        {
            Debug.Log("onEndDisappear");
            if (refPrgScanCard == null)
            {
                Debug.LogError("!!! ERROR refPrgCarteScan is NULL !!!");
                throw new Exception("refPrgCarteScan not set");
            }

            // Closes the program only in the no-transition devirt mode; in other modes this event
            // does nothing.
            if (refPrgScanCard.typeDevirtSansTransition)
                refPrgScanCard.CloseWin();
        }

        // Call from Save to LWdevirt
        public void OnScanCalled(LyokoGuerrier LGselect)
        {
            if (LGselect != null)
                Debug.Log("cartescann - OnScanCalled for LW:" + LGselect.nomTraduit);
            else
                Debug.Log("cartescann - OnScanCalled for NULL LW");

            // Noted before playing so that OnOpenFinishedSet leaves this animation running.
            if (logicAction.etat == OpenCloseStatus.opening)
                isScanningWhileOpening = true;

            // The appear state is requested at its end before the virt state is requested from its
            // start, and both cards get the warrior reference before and after.
            anim.Play("carteGraphVirt_appear", -1, 1.0f);
            sbCharge.Play("sbCharge_devirt", -1, 1.0f);
            carteChoixBase.SetLGref(LGselect);
            carteDechargement.SetLGref(LGselect);
            anim.Play("carteGraphVirt_virt", -1, 0.0f);
            sbCharge.Play("sbCharge_virt", -1, 0.0f);
            carteChoixBase.SetLGref(LGselect);
            carteDechargement.SetLGref(LGselect);
        }


        // Call from Save to LWdevirt
        public void OnDevirt(LyokoGuerrier LGselect)
        {
            carteChoixBase.SetLGref(LGselect);
            carteDechargement.SetLGref(LGselect);
            anim.Play("carteGraphVirt_devirt", -1, 0.0f);
            sbCharge.Play("sbCharge_devirt", -1, 0.0f);

            // Same role as in OnScanCalled, for a devirt that starts during opening.
            if (logicAction.etat == OpenCloseStatus.opening)
                isDevirtingWhileOpening = true;
        }


        // Just display scan anim
        public void AffToScan(LyokoGuerrier LGselect)
        {
            if (LGselect != null)
                Debug.Log("cartescann - AffToScan for LW:" + LGselect.nomTraduit);
            else
                Debug.Log("cartescann - AffToScan for NULL LW");

            carteChoixBase.SetLGref(LGselect);
            carteDechargement.SetLGref(LGselect);
            // Appear plays from its start while the charge bar is set to the end of its devirt
            // state.
            anim.Play("carteGraphVirt_appear", -1, 0.0f);
            sbCharge.Play("sbCharge_devirt", -1, 1.0f);
        }
        public void AffAlreadyScanned(LyokoGuerrier LGselect)
        {
            if (LGselect != null)
                Debug.Log("cartescann - AffAlreadyScanned for LW:" + LGselect.nomTraduit);
            else
                Debug.Log("cartescann - AffAlreadyScanned for NULL LW");

            carteChoixBase.SetLGref(LGselect);
            carteDechargement.SetLGref(LGselect);
            // Plays appearDevirt from its start, for a warrior that has already been scanned.
            anim.Play("carteGraphVirt_appearDevirt", -1, 0.0f);
        }

        public void SetCaracs(int PV, int AP, int SHIELD = 0, int HULL = 0, int TORPEDOS = 0, Dictionary<BattleEffect, int> EFFECTS = null, bool UNSTABLEVIRT = false)
        {
            // Both cards get the same stats; the remaining arguments are passed fixed as 0.0f, 0,
            // 100.0f and false.
            carteChoixBase.SetValues(PV, AP, SHIELD, HULL, TORPEDOS, EFFECTS, 0.0f, 0, UNSTABLEVIRT, 100.0f, false);
            carteDechargement.SetValues(PV, AP, SHIELD, HULL, TORPEDOS, EFFECTS, 0.0f, 0, UNSTABLEVIRT, 100.0f, false);
        }

        public void Raz_FromRestart(CarteScannType carteType)
        {
            // References are dropped only for standard cards; other card types keep their warrior,
            // but both cards are still reset.
            if (carteType == CarteScannType.standard)
            {
                carteChoixBase.SetLGref(null);
                carteDechargement.SetLGref(null);
            }
            carteChoixBase.RAZ(true);
            carteDechargement.RAZ(true);
        }


        public override void OnOpenStarted(bool direct)
        {
            // Passing true keeps the bar's world position while it moves under the bottom bar,
            // before InitSbBarre sets it up there.
            sbbarre.SetParent(logicAction.GetBarreBasse().transform, true);
            Fenetre.InitSbBarre(sbbarre);
            // The card is set to its empty last frame before the animator is enabled, so opening
            // starts from an empty card.
            DoEmptyAnim();
            anim.enabled = true;

        }

        public void SetLocalPosTest(Vector3 _v)
        {
            sbbarre.localPosition = _v;
        }
        public void SetOffsets(Vector2 _vmin, Vector2 _vmax)
        {
            sbbarre.offsetMin = _vmin;
            sbbarre.offsetMax = _vmax;
        }



        public void OnOpenFinishedSet(LyokoGuerrier LGselect, bool scannedWhenOpen)
        {
            // A scan or devirt that started during opening already set its own animation, so the
            // flag is only cleared and nothing is replayed.
            if (isScanningWhileOpening)
            {
                isScanningWhileOpening = false;
            }
            else if (isDevirtingWhileOpening)
            {
                isDevirtingWhileOpening = false;
            }
            else
            {
                // Without such a request, a warrior already scanned on open shows appearDevirt
                // with the virt charge at its end; otherwise appear is shown with the devirt
                // charge at its end.
                if (scannedWhenOpen)
                {
                    if (LGselect != null)
                        Debug.Log("cartescann - OnOpenFinished for LW:" + LGselect.nomTraduit);
                    else
                        Debug.Log("cartescann - OnOpenFinished for NULL LW");

                    carteChoixBase.SetLGref(LGselect);
                    carteDechargement.SetLGref(LGselect);
                    anim.Play("carteGraphVirt_appearDevirt", -1, 0.0f);
                    sbCharge.Play("sbCharge_virt", -1, 1.0f);
                    carteChoixBase.SetLGref(LGselect);
                    carteDechargement.SetLGref(LGselect);
                }
                else
                {
                    if (LGselect != null)
                        Debug.Log("cartescann - OnOpenFinished for LW:" + LGselect.nomTraduit);
                    else
                        Debug.Log("cartescann - OnOpenFinished for NULL LW");
                    carteChoixBase.SetLGref(LGselect);
                    carteDechargement.SetLGref(LGselect);
                    anim.Play("carteGraphVirt_appear", -1, 0.0f);
                    sbCharge.Play("sbCharge_devirt", -1, 1.0f);
                    carteChoixBase.SetLGref(LGselect);
                    carteDechargement.SetLGref(LGselect);
                }
            }
        }

        public override void OnCloseFinished()
        {
            // Cards are reset, references dropped, the animator disabled after showing the empty
            // frame, and both opening flags cleared for the next opening.
            carteChoixBase.RAZ(true);
            carteDechargement.RAZ(true);

            // RAZ Ref
            carteChoixBase.SetLGref(null);
            carteDechargement.SetLGref(null);

            DoEmptyAnim();
            anim.enabled = false;
            isDevirtingWhileOpening = false;
            isScanningWhileOpening = false;
        }


    }
}
