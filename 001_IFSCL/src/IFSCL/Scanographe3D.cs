using UnityEngine;

namespace IFSCL
{
	public class Scanographe3D : MonoBehaviour
	{
	}
}
