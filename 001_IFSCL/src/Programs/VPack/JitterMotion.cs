using UnityEngine;

namespace IFSCL.Programs.VPack
{
	/// <summary>
	/// Jitters its object while enabled.
	/// </summary>
	public class JitterMotion : MonoBehaviour
	{
	}
}
