/*
 * A replika sector, with its territory elements object and its doors countdown.
 */
using UnityEngine;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	public class TerritoireReplika : Territoire
	{
		public GameObject elementTerritoires;
		public CountdownUnit CU_DoorsSealed;
	}
}
