using System.Collections.Generic;
using UnityEngine;
using IFSCL.UI;

namespace IFSCL.Programs
{
	/// <summary>
	/// The agenda: shows a marker for each running timer and can wait for time to pass.
	/// </summary>
	public class AgendaDisplay : MonoBehaviour
	{
		public static AgendaDisplay instance;
		public bool isWaitingTime;

		void Awake()
		{
			instance = this;
		}

		/// <summary>
		/// A marker on the agenda: what ends, when (its timer), for whom or which disc.
		/// </summary>
		public class TimeMarker
		{
			public AgendaTimeMarkerType type;
			public TimeUnitDateManager timer;
			public CharacterBase character;
			public CdContentType cdContent;
		}

		public static readonly List<TimeMarker> markers = new List<TimeMarker>();

		/// <summary>
		/// A marker whose timer is over ends what it marks (finishExtrapolation: the costume is ready), then the
		/// agenda takes the programs' running timers again.
		/// </summary>
		void Update()
		{
			if (!GameScene.initEnd) return;
			foreach (TimeMarker marker in markers.FindAll(m => m.timer.IsOVER()))
			{
				markers.Remove(marker);
				if (marker.type == AgendaTimeMarkerType.finishExtrapolation) ProgramsF.GetA_SC<PrgCostumeExtrapolator>().SetCostumeReady();
			}
			ProgramsBridge.createProgramTimeMarkersA?.Invoke();
		}

		/// <summary>
		/// A running timer gets its marker on the agenda; a timer that does not run has none.
		/// </summary>
		public static void CreateNewTimeMarker(AgendaTimeMarkerType _type, TimeUnitDateManager _timer, CharacterBase _character = CharacterBase.unknown, CdContentType _cdContent = CdContentType.none)
		{
			markers.RemoveAll(m => m.timer == _timer);
			if (_timer.IsRUNNING())
			{
				markers.Add(new TimeMarker { type = _type, timer = _timer, character = _character, cdContent = _cdContent });
			}
		}
	}
}
