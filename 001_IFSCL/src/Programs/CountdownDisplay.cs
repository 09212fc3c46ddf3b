/*
 * Writes a CountdownUnit's time into up to two texts: minutes:seconds and, separately, hundredths.
 * The unit links itself through AddDynamicDisplay and calls Refresh whenever its timer changes.
 */
using System;
using TMPro;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// Text display of a CountdownUnit inside a window.
	/// </summary>
	public class CountdownDisplay : MonoBehaviour
	{
		public TextMeshProUGUI timer_TXT;
		public TextMeshProUGUI timerRandom_TXT;
		public bool displayEmptyAsDashes;
		public CountdownUnit unit;
		public ProgramsF link;

		public void Setup(ProgramsF _link)
		{
			link = _link;
		}

		public void StartTimerAnm()
		{
			Refresh();
		}

		public void Refresh()
		{
			// With no unit linked yet, the texts are left as they are.
			if (unit == null)
			{
				return;
			}
			// Dashes show only when asked for and the unit is idle at zero, e.g. never set or
			// completed.
			bool empty = displayEmptyAsDashes && !unit.IsRunning() && !unit.pauseStillRunning && unit.timer == Vector3.zero;
			if (timer_TXT != null)
			{
				timer_TXT.text = empty ? "--:--" : $"{unit.timer.x:00}:{unit.timer.y:00}";
			}
			if (timerRandom_TXT != null)
			{
				timerRandom_TXT.text = empty ? "--" : $"{unit.timer.z:00}";
			}
		}
	}
}
