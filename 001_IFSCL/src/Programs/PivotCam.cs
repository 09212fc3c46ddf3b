/*
 * Holds one public camera reference, camN, for other code.
 */
using UnityEngine;

namespace IFSCL.Programs
{
	public class PivotCam : MonoBehaviour
	{
		public Camera camN;
	}
}
