using UnityEngine;

namespace IFSCL.Programs
{
	public class SMapHub : MonoBehaviour
	{
	}
}
