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
			throw new NotImplementedException("CountdownDisplay.StartTimerAnm");
		}
	}
}
