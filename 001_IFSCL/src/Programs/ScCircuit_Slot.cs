/*
 * A slot that holds one circuit item and its damaged state; SetItem sets both together.
 */
using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class ScCircuit_Slot : MonoBehaviour
	{
		public ScConfigNames item;
		public bool isDamaged;

		public void SetItem(ScConfigNames circuit, bool damaged)
		{
			item = circuit;
			isDamaged = damaged;
		}
	}
}
