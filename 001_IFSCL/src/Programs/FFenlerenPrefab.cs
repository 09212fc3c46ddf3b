/*
 * Drives the visuals of a Fenleren window. SetColor restyles the texts, background images, looping
 * animation sprite and glitch effect from one RvColorREF, and also pushes the color to the lab's
 * matrix, so it is the single entry point for a palette change. SetupDate and InitDate only write
 * the date label and can be called in any order relative to SetColor.
 */
using UnityEngine;
using UnityEngine.UI;
using IFSCL.RealWorld;

namespace IFSCL.Programs
{
    public class FFenlerenPrefab : FContentPrefab<PrgFenleren>
    {
        public Text decomptesec;
        public Text decomptemsec;
        public Text date;
        public Text pointsTXT;
        public Image terre, fond;

        public Sprite basePic;
        public float secondes = 0, milisecondes = 0;
        public Animator MainAnm;
        public SpriteColorFX.SpriteColorShiftRadial_fenleren rd;
        public AudioSource fenlerenBoucle;
        public bool stopByDebug;

        // DEFA ENHA NEUR
        public Sprite basePic_defa;
        public Sprite basePic_enha;
        public Sprite basePic_neur;

        /// <summary>
        /// Receives one of the three sprites above, chosen by the color reference's animation name.
        /// </summary>
        public Image animPic;
        /// <summary>
        /// animNormal and animGlitch are toggled as a pair by SetColor, so exactly one of them is
        /// active after each call.
        /// </summary>
        public GameObject animNormal;
        public GameObject animGlitch;
        public Animator animator;

        /// <summary>
        /// Change Fenetre Visual Element colors
        /// </summary>
        public void SetColor(RvColorType _color, bool direct)
        {
            // Set LowerBackWorld color
            LabLocManager.instance.SetMatrixColor(_color, direct);

            // Set prgrvlp colors
            Color32 outlineColor = Color.white;
            RvColorREF colorRef = RvColorList.GetREF(_color, false);

            // The empty color shows the glitch object instead of the normal one; both lines use
            // the same test, so the two are never active together.
            animGlitch.SetActive(_color == RvColorType.empty);
            animNormal.SetActive(_color != RvColorType.empty);

            date.color = colorRef.texte;
            outlineColor = colorRef.texteOutline;
            terre.color = colorRef.terre;
            fond.color = colorRef.fond;
            terre.color = colorRef.terre;

            // An animName with no case here leaves animPic showing whatever sprite it had before.
            switch (colorRef.animName)
            {
                case (RvAnim.Default):
                    animPic.sprite = basePic_defa;
                    break;
                case (RvAnim.Enhanced):
                    animPic.sprite = basePic_enha;
                    break;
                case (RvAnim.Neurotic):
                    animPic.sprite = basePic_neur;
                    break;
            }
            // Setup animation
            if (animator.gameObject.activeInHierarchy)
            {
                // State names are built from the enum, e.g. RvAnim.Enhanced plays
                // "fenlerenBoucle_Enhanced"; each enum value needs a matching state.
                animator.Play("fenlerenBoucle_" + colorRef.animName);
            }

            // Only the empty color turns the radial effect on and sets its noise; other colors
            // leave rd as it was, so an effect enabled by an earlier call stays enabled.
            if (colorRef.rvColor == RvColorType.empty) // Glitch RENDER
            {
                rd.enabled = true;
                rd.strength = 0.0f;
                rd.noiseAmount = 0.15f;
                rd.noiseSpeed = 0.5f;
            }

            // Setup text ouline
            date.GetComponent<Outline>().effectColor = outlineColor;
            decomptesec.GetComponent<Outline>().effectColor = outlineColor;
            decomptemsec.GetComponent<Outline>().effectColor = outlineColor;
            pointsTXT.GetComponent<Outline>().effectColor = outlineColor;
        }

        /// <summary>
        /// Change Fenetre date text
        /// </summary>
        public void SetupDate(int day, int month, int year)
        {
            // The 00 and 0000 formats zero-pad, so day 5 and month 9 become "05 / 09 / " followed
            // by a four-digit year.
            date.text = string.Format("{0:00} / {1:00} / {2:0000}", day, month, year);
        }

        public void InitDate(RvColorType _color)
        {
            // The inverted and sacre colors show a fixed date; every other color shows the date
            // built from TimeUnitDate.CreateFromABSTRACT(-6).
            if (_color == RvColorType.inverted) // inverted // 1994
            {
                date.text = string.Format("{0:00} / {1:00} / {2:0000}", 06, 06, 1994);
            }
            else if (_color == RvColorType.sacre) // purple // 2001
            {
                date.text = string.Format("{0:00} / {1:00} / {2:0000}", 09, 10, 2001);
            }
            else
            {
                TimeUnitDate now = TimeUnitDate.CreateFromABSTRACT(-6);
                date.text = string.Format("{0:00} / {1:00} / {2:0000}", now.dateTime.Day, now.dateTime.Month, now.dateTime.Year);
            }
        }
    }
}
