using UnityEngine;

namespace IFSCL
{
	public class CarthageElement : MonoBehaviour
	{
	}
}
