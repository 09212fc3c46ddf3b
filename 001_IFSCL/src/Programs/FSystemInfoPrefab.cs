#pragma warning disable CS0169
using IFSCL;
using TMPro;
using UnityEngine.UI.Extensions;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    /// <summary>
    /// Prefab system info script
    /// </summary>
    public class FSystemInfoPrefab : FContentPrefab<PrgSystemInfo>
    {
        /// <summary>
        /// Log about the lyoko tower history
        /// </summary>
        public TextMeshProUGUI history;

        /// <summary>
        /// Collected knowledge about foclores
        /// </summary>
        public TextMeshProUGUI explication;

        /// <summary>
        /// Precise knowledge about some open questions
        /// about lyoko
        /// </summary>
        public TextMeshProUGUI energieTxt;

    }
}
