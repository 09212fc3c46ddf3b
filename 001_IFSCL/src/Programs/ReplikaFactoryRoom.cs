/*
 * Links a factory room to its main element and its door.
 */
using UnityEngine;

namespace IFSCL.Programs
{
	public class ReplikaFactoryRoom : MonoBehaviour
	{
		public ReplikaFactoryElement mainElement;
		public ReplikaFactoryDoor door;
	}
}
