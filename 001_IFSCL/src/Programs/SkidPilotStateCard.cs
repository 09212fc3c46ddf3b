using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class SkidPilotStateCard : MonoBehaviour
	{
		public void Display(bool _onOff, LyokoGuerrier _lg)
		{
			throw new NotImplementedException("SkidPilotStateCard.Display");
		}
	}
}
