/*
 * Window content component bound to PrgSatControl, adding nothing to FContentPrefab.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

using IFSCL.UI;



namespace IFSCL.Programs
{
    public class FSatControlPrefab : FContentPrefab<PrgSatControl>
    {
    }
}
