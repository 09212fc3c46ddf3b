/*
 * Window content component bound to PrgSatHack, adding nothing to FContentPrefab.
 */
using DG.Tweening;
using IFSCL.RealWorld;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class FSatHackPrefab : FContentPrefab<PrgSatHack>
    {
    }
}
