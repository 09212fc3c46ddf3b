/*
 * Declares an empty window-content component that adds nothing to FContentPrefab.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace IFSCL.Programs
{
    public class FMarabountaPrefab : FContentPrefab
    {
    }
}
