using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// Target marker over the element hovered on the virtual map.
	/// </summary>
	public class CibleOver : MonoBehaviour
	{
		public void SetPoint(LyokoElement le)
		{
			throw new NotImplementedException("CibleOver.SetPoint");
		}

		public void Hide(LyokoElement le)
		{
			throw new NotImplementedException("CibleOver.Hide");
		}
	}
}
