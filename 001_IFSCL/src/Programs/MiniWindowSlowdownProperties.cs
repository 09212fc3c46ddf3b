/*
 * Shows or hides a hack mini window, routes its audio through the map prefab's window audio source
 * and raises this panel above its siblings; SetupTimer binds the countdown display to the prefab's
 * logic.
 */
using IFSCL;
using UnityEngine;
using UnityEngine.Serialization;

namespace IFSCL.Programs
{
	public class MiniWindowSlowdownProperties : MonoBehaviour
	{
		[FormerlySerializedAs("countdown"), FormerlySerializedAs("countdownDisplay")]
		public CountdownDisplay CU_Display;

		public FGMapPrefab prefab;

		public MiniWindow miniWindowHack;
		
		public void UpdateDisplay(bool _onOff, bool _direct)
		{
			miniWindowHack.SetAudio(prefab.logicAction.audioSourceFenetre);
			if (_onOff)
				miniWindowHack.Show(_direct);
			else miniWindowHack.Hide(_direct);

			transform.SetAsLastSibling();
		}

		public void SetupTimer()
		{
			CU_Display.Setup(prefab.logicAction);
		}
	}
}
