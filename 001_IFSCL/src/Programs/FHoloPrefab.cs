/*
 * View for PrgHolo that shows auto mode by colouring holosystemAutoTXT white when on and grey when
 * off.
 */
using UnityEngine;
using UnityEngine.UI;
namespace IFSCL.Programs {
	public class FHoloPrefab : FContentPrefab<PrgHolo> {
		public Text holosystemTXT;
		public Text holosystemAutoTXT;

        public void OnAutoModeChanged(bool onOff)
        {
			if (onOff)
			{
				holosystemAutoTXT.color = Color.white;
			}
            else
            {
				holosystemAutoTXT.color = Color.grey;
			}
        }

	}
}
