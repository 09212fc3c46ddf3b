/*
 * Sets herbTXT to the text MSG.GetCharacter returns for "herve" each time the object is enabled.
 */
using TMPro;

namespace IFSCL.Programs
{
	public class FVoiceDocPrefab : FContentPrefab<PrgVoiceDoc>
	{
		public TextMeshProUGUI herbTXT;

		void OnEnable()
		{
			herbTXT.text = MSG.GetCharacter("herve");
		}
	}
}
