using UnityEngine;

namespace IFSCL.RealWorld
{
	public class ScannerUIContainer : MonoBehaviour
	{
	}
}
