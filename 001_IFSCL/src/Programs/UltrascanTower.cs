using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class UltrascanTower : MonoBehaviour
	{
		public void PlayAppear()
		{
			throw new NotImplementedException("UltrascanTower.PlayAppear");
		}

		public void SetCamp(Camp _camp, string _displayedID)
		{
			throw new NotImplementedException("UltrascanTower.SetCamp");
		}

		public void SetSelectionOutlineVisible(bool p)
		{
			throw new NotImplementedException("UltrascanTower.SetSelectionOutlineVisible");
		}
	}
}
