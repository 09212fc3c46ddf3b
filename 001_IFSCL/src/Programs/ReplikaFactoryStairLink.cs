/*
 * Holds the factory elements the stairs lead to, up and down.
 */
using UnityEngine;

namespace IFSCL.Programs
{
	public class ReplikaFactoryStairLink : MonoBehaviour
	{
		public ReplikaFactoryElement stairsDestinationUp;
		public ReplikaFactoryElement stairsDestinationDown;
	}
}
