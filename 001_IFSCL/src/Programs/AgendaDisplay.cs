using System;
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

		public static void CreateNewTimeMarker(AgendaTimeMarkerType _type, TimeUnitDateManager _timer, CharacterBase _character = CharacterBase.unknown, CdContentType _cdContent = CdContentType.none)
		{
			throw new NotImplementedException("AgendaDisplay.CreateNewTimeMarker");
		}
	}
}
