using UnityEngine;

namespace IFSCL
{
	public class Camera3D_Manager : MonoBehaviour
	{
	}
}
