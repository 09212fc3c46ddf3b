using UnityEngine;

namespace IFSCL.RealWorld
{
	public class AmbianceManager : MonoBehaviour
	{
	}
}
