/*
 * The map object of one supercomputer, placed by SMap3D.
 */
using UnityEngine;

namespace IFSCL.Programs
{
	public class SMapWorld : MonoBehaviour
	{
		public Supercalculateur sc;
	}
}
