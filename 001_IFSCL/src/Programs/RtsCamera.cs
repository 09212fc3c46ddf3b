using UnityEngine;

namespace IFSCL.Programs
{
	public class RtsCamera : MonoBehaviour
	{
	}
}
