/*
 * Shows a pack as a ring of colored slices that can be spun to bring one slice into place. Init
 * collects the slice components and resets them. SetupPackFull then colors one slice per data
 * entry from a chosen palette and leaves the rest in the empty color. DoTurnToSliceID rotates the
 * rotator object toward the chosen slice, either at once or with a DOTween rotation. An animated
 * turn also fires one of two turn callbacks. DoContinousRotation separately toggles a free spin.
 */
using Beebyte.Obfuscator;
using IFSCL;
using StandardAssets.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using static IFSCL.Maths.Circle;
using DG.Tweening;
using UnityEngine.Events;
using UnityEngine.UI.Extensions;
using LyokoAPI;

namespace IFSCL.Programs.VPack
{
    public class VPackWheel : MonoBehaviour
    {

        /// <summary>
        /// Invoked by DoTurnToSliceID when an animated turn starts, picked from the sum of the
        /// current and target angles; direct turns fire neither callback.
        /// </summary>
        public UnityAction OnWheelTurnPositive { get; set; }
        public UnityAction OnWheelTurnNegative { get; set; }

        #region References

        [Header("References")]

        /// <summary>
        /// Contient les slices à faire bouger quand on veut sélectionner un slice
        /// </summary>
        public GameObject rotator;

        /// <summary>
        /// Les slices déjà créées qui sont cachées à gauche à la fin
        /// </summary>
        public Transform slicesContainer;

        /// <summary>
        /// Le comportement de rotation continue
        /// </summary>
        public AutoMoveAndRotate autoRotate;

        #endregion

        #region Settings

        [Header("Settings")]

        public float rotationSpeed = 90f;

        public const int colorPalettesCount = 5;
        public const int colorsInPaletteCount = 3;
        /// <summary>
        /// Each palette holds colorsInPaletteCount colors, and DataSlice.colorInPalette indexes
        /// into it, so that value must stay below the count.
        /// </summary>
        public Color[] colorPaletteA = new Color[colorsInPaletteCount];
        public Color[] colorPaletteB = new Color[colorsInPaletteCount];
        public Color[] colorPaletteC = new Color[colorsInPaletteCount];
        public Color[] colorPaletteD = new Color[colorsInPaletteCount];
        public Color[] colorPaletteE = new Color[colorsInPaletteCount];

        #endregion

        #region Other

        /// <summary>
        /// angle gradué de départ du wheel (complément au base angle)
        /// </summary>
        public float baseAngle2 = 33.4f;

        public VPackWheelSlice[] slices;

        #endregion

        #region Behaviours

        public void Init()
        {
            autoRotate.enabled = false;
            // Passing true also includes slices on inactive objects, so every slice in the
            // container is counted.
            slices = slicesContainer.GetComponentsInChildren<VPackWheelSlice>(true);
            SetupPackEmpty();
        }

        public void DoContinousRotation(bool onOff)
        {
            autoRotate.enabled = onOff;
        }

        public void DoTurnToSliceID(int sliceID, bool direct)
        {
            // Killing any running tween first keeps an earlier turn from fighting the new one.
            rotator.transform.DOKill();

            // Only indexes past the end are rejected here; the call logs the problem and leaves
            // the wheel where it was.
            if (sliceID >= slices.Length)
            {
                MSG.AffCriticalInfo("sliceID (" + sliceID + ") is higher than slices length (" + slices.Length + ")", null, true);
                return;
            }

            // get a
            float currentAngle = rotator.transform.localEulerAngles.z;

            // get b
            float targetSliceCenterAngle = -slices[sliceID].uiCircle.ArcRotation + baseAngle2 + (-360 * slices[sliceID].uiCircle.Arc / 2);

            Debug.Log("finalAngle " + targetSliceCenterAngle.ToString());

            // do option

            if (direct)
            {
                rotator.transform.localEulerAngles = new Vector3(0, 0, targetSliceCenterAngle);
            }
            else
            {
                if (currentAngle + targetSliceCenterAngle >= 360) OnWheelTurnPositive?.Invoke();
                else OnWheelTurnNegative?.Invoke();
                // RotateMode.Fast takes the shortest way round to the target angle.
                rotator.transform.DOLocalRotate(new Vector3(0, 0, targetSliceCenterAngle), rotationSpeed, RotateMode.Fast).SetSpeedBased();
            }
        }

        public void SetupPackEmpty()
        {
            foreach (VPackWheelSlice s in slices)
            {
                s.Raz();
            }
        }

        public void SetupPackFull(int colorPaletteID, List<DataSlice> _dataSlice)
        {
            Color[] colorPalette;
            switch (colorPaletteID)
            {
                case 0: colorPalette = colorPaletteA; break;
                case 1: colorPalette = colorPaletteB; break;
                case 2: colorPalette = colorPaletteC; break;
                case 3: colorPalette = colorPaletteD; break;
                case 4: colorPalette = colorPaletteE; break;
                // Any ID outside 0 to 4 falls back to three white colors, so the slices still get
                // a color.
                default: colorPalette = new Color[] { Color.white, Color.white, Color.white }; break;
            }

            for (int i = 0; i < slices.Length; i++)
            {
                // Slices beyond the data count are shown empty, and data entries beyond the slice
                // count are ignored.
                if (i >= _dataSlice.Count)
                {
                    slices[i].SetupEmpty(i);
                }
                else
                {
                    // Passing the index staggers the intro animation of each slice.
                    slices[i].Setup(colorPalette[_dataSlice[i].colorInPalette], i);
                }
            }
        }

        public Color SelectSliceColor(int sliceID)
        {
            // There is no bounds check here, so sliceID must be a valid slice index.
            slices[sliceID].OnSelect();
            return slices[sliceID].uiCircle.color;
        }

        #endregion
    }
}
