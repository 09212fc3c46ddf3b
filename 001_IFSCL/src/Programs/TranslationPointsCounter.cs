using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class TranslationPointsCounter : MonoBehaviour
	{
		public void UpdateDisplay(int points, bool direct)
		{
			throw new NotImplementedException("TranslationPointsCounter.UpdateDisplay");
		}
	}
}
