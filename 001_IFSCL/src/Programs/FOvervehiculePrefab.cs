/*
 * Drives the window that shows an over-vehicle being materialized. PostInit hides the fill object
 * and hands the window's logic action to the CurrentActionLink on overvAnm's object. SetupName
 * stores the vehicle name and its translation. OnStartMater and OnStartMaterGlitch then start
 * either the normal animations or the pixel and warning ones. OnOpenFinished picks the fill and
 * name sprites from that same name, and anmOverVehicleEnd passes the end of the animation back to
 * the action. nom must be set before OnStartMater, because that method calls ToLower on it.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class FOvervehiculePrefab : FContentPrefab<PrgOvervehicule>
    {
        public GameObject overvFill;
        public Animator overvAnm; // complet anm ?
        public Animator overvMainAnm; // anims bars

        public Animator overvMask; // animateur du mask

        // OverV fills
        public Image overFillIMG;
        public Image overNameIMG;

        public Sprite overbikeFill;
        public Sprite overboardFill;
        public Sprite overwingFill;

        public Sprite overbikeName;
        public Sprite overboardName;
        public Sprite overwingName;

        public Animator thinBars; // Anims succeptibles de ne pas etre intégré dans la logic action en fonction de l'installation (les thin bars)
        public AudioSource errorBipLoop;

        public string nom;
        public string translatedName = "";

        public bool lastOpenIsManual = false;

        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);

            overvFill.SetActive(false);

            // This runs after base.PostInit, so the link gets whatever logicAction holds once the
            // base setup is done.
            overvAnm.GetComponent<CurrentActionLink>().action = logicAction;
        }

        public void SetupName(string _nm)
        {
            nom = _nm;

            translatedName = MSG.GetName(nom);
        }

        /// <summary>
        /// Forwards the end of materialization to the logic action; when no action is set, it only
        /// shows a critical message.
        /// </summary>
        public void anmOverVehicleEnd()
        {
            if (logicAction == null)
                MSG.AffCriticalInfo("OVERV window ACTION NOT SET!");
            else
                logicAction.EndAnimMater();
        }

        public void OnStartMater()
        {
            thinBars.Play("ThinBarsLoad"); // <<<--- WARNING le scriptable uses ca
            overvMainAnm.Play("overvCompleteAnm", -1, 0f);
            // The mask state name is built from the lowercased name, e.g. nom "Overwing" plays
            // "overv_maskoverwing"; a null nom throws here.
            overvMask.Play("overv_mask" + nom.ToLower(), -1, 0f); // mask nom.ToLower()
            // Puts overvAnm back to normal speed, whatever speed it had before.
            overvAnm.speed = 1;
        }

        public void OnStartMaterGlitch()
        {
            thinBars.Play("ThinBarsGlitch");
            overvMainAnm.Play("overvCompleteAnmPixel", -1, 0f);
            // Layer 0 restarts the pixel animation and layer 1 plays the yellow warning alongside
            // it, both from normalized time 0.
            overvMainAnm.Play("overV_yellowWarning", 1, 0f);
            overvAnm.speed = 1;
        }

        public override void OnOpenFinished(bool direct)
        {
            // The match is case-sensitive, unlike the lowercased mask lookup; any other name keeps
            // the images' current sprites.
            switch (nom)
            {
                case "overbike":
                    overFillIMG.sprite = overbikeFill;
                    overNameIMG.sprite = overbikeName;
                    break;

                case "overboard":
                    overFillIMG.sprite = overboardFill;
                    overNameIMG.sprite = overboardName;
                    break;

                case "overwing":
                    overFillIMG.sprite = overwingFill;
                    overNameIMG.sprite = overwingName;
                    break;

                default: break;
            }
        }
    }
}
