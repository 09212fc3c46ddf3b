/*
 * Train monitor that refreshes every frame. While an item is selected and the
 * StationDesActiveSignal story constant is on, it shows a calculation-in-progress message;
 * otherwise it hides that message and shows dashed placeholder times.
 */
using IFSCL.RealWorld;
using UnityEngine;
using IFSCL.Database;
using TMPro;

namespace IFSCL.Programs.Monitor {
public class MonitorTrain : MonitorScreen<RealTrain> {

	public TextMeshProUGUI chargeTXT;
	public TextMeshProUGUI decompteTXT;
	public TextMeshProUGUI heureDepartTXT;

	public override void OnItemSelected() {

		chargeTXT.enabled = false;
	}

	/// <summary>
	/// The mspace tags make the dashes and colon monospaced, keeping the placeholder width fixed.
	/// </summary>
	private const string DASH_TIME = "<mspace=.5em>--<mspace=.1em>:</mspace>--</mspace>";
	
	public void Update() {

		if (selectedItem != null && StoryConstantList.GetREF(StoryConstantType.StationDesActiveSignal).IsOn()) {

			chargeTXT.enabled = true;
			chargeTXT.text = MSG.GetSentence("calculationInProgress");
			decompteTXT.text = "";
			heureDepartTXT.text = "";
		} else {

			chargeTXT.text = "";
			chargeTXT.enabled = false;
			heureDepartTXT.text = DASH_TIME;
			decompteTXT.text = DASH_TIME;
		}
	}
}
}
