/*
 * Holds the scanner UI containers and the two silhouette textures, with and without red, for the
 * scanners window; it has no behaviour of its own.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using IFSCL.RealWorld;



namespace IFSCL.Programs
{
    public class FScannersPrefab : FContentPrefab<PrgScanners>
    {
        public List<ScannerUIContainer> scannersListe;

        [Header("HealthObjects")]
        public UnityEngine.Texture silhouetteWithoutRed;
        public UnityEngine.Texture silhouetteWithRed;
    }
}
