using UnityEngine;

namespace IFSCL.RealWorld.Inventory
{
	public class Lecteur : MonoBehaviour
	{
	}
}
