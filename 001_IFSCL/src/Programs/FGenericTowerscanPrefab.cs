/*
 * Shows tower-scan values in text fields, with an optional computing-boost marker. The generic
 * subclass exposes link cast to its logic type, or null if the cast fails.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class FGenericTowerscanPrefab<TLogic> : FGenericTowerscanPrefab where TLogic : Generic_PrgTowerscan
    {
        public TLogic logicAction => link as TLogic;
    }
    public class FGenericTowerscanPrefab : FContentPrefab
    {
        public TextMeshProUGUI crdxTXT;
        public TextMeshProUGUI crdyTXT;
        public TextMeshProUGUI infoTourTXT;
        public TextMeshProUGUI sectorWorldTXT;
        public TextMeshProUGUI tauxHpTXT;

        public GameObject computingPowerBoost;
        public TowerScanEnergyzeBlocManager energyzeBlocManager;

        public void DisplayComputingPowerBoost(bool onOff, bool hasComputingBoost = false)
        {
            // The marker is shown only when both flags are true.
            computingPowerBoost.SetActive(onOff & hasComputingBoost);
        }
        public void SetWorldTXT(int a, int b, int c)
        {
            // Example: (3, 7, 12) gives "3:07:12" in monospace, with the last pair at 80% size.
            // {0:0} does not pad, and {1:00} pads to two digits.
            sectorWorldTXT.text = string.Format("<mspace=.45em>{0:0}</mspace>:<mspace=.45em>{1:00}</mspace>:<size=80%><mspace=.45em>{2:00}</mspace></size>", a, b, c);
        }

    }

}
