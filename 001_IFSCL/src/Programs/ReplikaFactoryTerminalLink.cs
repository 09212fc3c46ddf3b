/*
 * Holds a terminal's linked doors and whether it unlocked all floor doors or freed the warrior.
 */
using UnityEngine;
using System.Collections.Generic;

namespace IFSCL.Programs
{
	public class ReplikaFactoryTerminalLink : MonoBehaviour
	{
		public List<ReplikaFactoryDoor> linkedDoors;
		public bool hasUnlockedAllFloorDoors;
		public bool hasFreedXanaWarrior;
	}
}
