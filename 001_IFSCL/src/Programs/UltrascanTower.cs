using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// A tower of the ultrascan's sector view: its camp colour and number, outlined when it is
	/// the one scanned.
	/// </summary>
	public class UltrascanTower : MonoBehaviour
	{
		internal Camp camp;
		internal string displayedID;
		internal bool outlined;
		internal bool appeared;

		public void PlayAppear()
		{
			appeared = true;
		}

		public void SetCamp(Camp _camp, string _displayedID)
		{
			camp = _camp;
			displayedID = _displayedID;
		}

		public void SetSelectionOutlineVisible(bool p)
		{
			outlined = p;
		}
	}
}
