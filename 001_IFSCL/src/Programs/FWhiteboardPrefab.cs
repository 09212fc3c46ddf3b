/*
 * Shows a territory's two build coordinates, its tower road and its logo on the whiteboard window,
 * with a swap sound; PostInit caches the Animator on the same object.
 */
using UnityEngine;
using UnityEngine.Serialization;
using TMPro;
using IFSCL.VirtualWorld;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class FWhiteboardPrefab : FContentPrefab<PrgWhiteboard>
    {
        public TextMeshProUGUI codeCarthage;

        /// <summary>
        /// FormerlySerializedAs keeps values saved under the older field names when the scene or
        /// prefab loads.
        /// </summary>
        [FormerlySerializedAs("codeMontagne")]
        public TextMeshProUGUI codeMountain;

        [FormerlySerializedAs("codeForet")]
        public TextMeshProUGUI codeForest;

        public TextMeshProUGUI codeDesert;

        [FormerlySerializedAs("codeBanquise")]
        public TextMeshProUGUI codeIce;

        public TextMeshProUGUI angleTxt;
        public TextMeshProUGUI angleTxt2;
        public TextMeshProUGUI tourTxt;

        public Image logoTerritoire;

        [HideInInspector] public Animator animator;

        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);

            animator = GetComponent<Animator>();
        }

        /// <summary>
        /// Reads the first two entries of buildBipolarCrd, so the array needs at least two. The
        /// logo image is enabled on every call, so it stays visible once a territory has been
        /// shown.
        /// </summary>
        public void DisplaySectorAngle(Territoire t)
        {
            angleTxt.text = t.buildBipolarCrd[0].ToString();
            angleTxt2.text = t.buildBipolarCrd[1].ToString();
            tourTxt.text = t.wayTowerRoad;
            logicAction.PlayOneShot(Singleton<BanqueSonore>.Instance.data.buildCodeSwap, 1f);
            logoTerritoire.enabled = true;
            logoTerritoire.sprite = t.GetLogoSprite();
        }
    }
}
