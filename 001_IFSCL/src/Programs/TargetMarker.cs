/*
 * Holds one static flag shared by every marker: whether markers are visible.
 */
using UnityEngine;

namespace IFSCL.Programs
{
	public class TargetMarker : MonoBehaviour
	{
		public static bool areMarkersVisible;
	}
}
