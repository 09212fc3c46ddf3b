using UnityEngine;

namespace IFSCL
{
	public class LocManager : MonoBehaviour
	{
	}
}
