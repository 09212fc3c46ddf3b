using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class ScCircuit_Slot : MonoBehaviour
	{
		public void SetItem(ScConfigNames circuit, bool damaged)
		{
			throw new NotImplementedException("ScCircuit_Slot.SetItem");
		}
	}
}
